/*
 * Holds the settings of one BACnet multi-state value object as plain properties over backing
 * fields, with defaults set by the constructor. Several values come as a group: a fixed value, a
 * *_usedevice flag and a *_Device address string that carries the WNVDevice attribute with an
 * access kind. Clone gives a shallow copy, so the copy shares the same State_Text array.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using GartaVan.NV4Device;

namespace GartaVan.BACNet.DataClasses
{
    /// <summary>
    /// Multi-state Value Object.
    /// </summary>
    public class BACnetIPMultiStateValueData : DataTableBase
    {
        #region Properties
        /// <summary>
        /// Backing fields for the properties below. The *_usedevice flags are auto-properties and
        /// have no field here.
        /// </summary>
        private string object_Identifier;
        private string object_Name;
        private string object_Type;
        private string present_Value_Device;
        private string present_Value_TopDevice;
        private string description;
        private string status_Flags;
        private string status_Flags_Device;
        private int event_State;
        private int reliability;
        private string reliability_Device;
        private bool out_Of_Service;
        private string out_Of_Service_Device;
        /// <summary>
        /// Relinquish_Default and Number_Of_States are UInt16, so they hold only 0 to 65535 and
        /// never a negative value.
        /// </summary>
        private UInt16 relinquish_Default;
        private UInt16 number_Of_States;
        private string[] state_Text;
        private int unsubscribed_COV;
        private string unsubscribed_COV_Device;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public BACnetIPMultiStateValueData()
        {
            this.Object_Identifier = "";
            this.Object_Name = "";
            // The object type is stored as the hyphenated text "multi-state-value", not as a
            // BACNETIPOBJECTTYPE value.
            this.Object_Type = "multi-state-value";
            // Present_Value has no fixed value, only the device strings, and this is the only
            // *_usedevice flag that defaults to true.
            this.Present_Value_usedevice = true;
            this.Present_Value_Device = "";
            this.Present_Value_TopDevice = "";
            this.Description = "";
            this.Status_Flags_usedevice = false;
            // Status flags default to text of four comma-separated F entries rather than to a bit
            // set.
            this.Status_Flags = "F,F,F,F";
            this.Status_Flags_Device = "";
            this.Event_State = 0;
            this.Reliability_usedevice = false;
            this.Reliability = 0;
            this.Reliability_Device = "";
            this.Out_Of_Service_usedevice = false;
            this.Out_Of_Service = false;
            this.Out_Of_Service_Device = "";
            // The defaults describe one state: Number_Of_States is 1 and State_Text has one empty
            // entry. The setters do not keep the count and the array length equal, so a caller
            // that changes one must also change the other.
            this.Relinquish_Default = 1;
            this.Number_Of_States = 1;
            this.State_Text = new string[1] {string.Empty};
            // Unsubscribed_COV is held as an int. The default 0 is Disable in
            // COVUnsubscriptionEnableType.
            this.Unsubscribed_COV = 0;
            this.Unsubscribed_COV_Device = "";
        }


        /// <summary>
        /// MemberwiseClone copies field values only. Strings and value types become independent,
        /// but State_Text refers to the same array in both objects, so writing an element through
        /// the clone also changes the original.
        /// </summary>
        public BACnetIPMultiStateValueData Clone()
        {
            return (BACnetIPMultiStateValueData)this.MemberwiseClone();
        }

        #region AttributesChangeSteal

        public string Object_Identifier { get => object_Identifier; set => object_Identifier = value; }
        public string Object_Name { get => object_Name; set => object_Name = value; }
        public string Object_Type { get => object_Type; set => object_Type = value; }
        public bool Present_Value_usedevice { get; set; }
        /// <summary>
        /// The value-type device strings use WORD_RW, while Out_Of_Service_Device and
        /// Unsubscribed_COV_Device below use BIT_RW.
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string Present_Value_Device { get => present_Value_Device; set => present_Value_Device = value; }
        [WNVDevice("Support Device", "WORD_RW")]
        public string Present_Value_TopDevice { get => present_Value_TopDevice; set => present_Value_TopDevice = value; }
        public string Description { get => description; set => description = value; }
        public bool Status_Flags_usedevice { get; set; }
        public string Status_Flags { get => status_Flags; set => status_Flags = value; }
        [WNVDevice("Support Device", "WORD_RW")]
        public string Status_Flags_Device { get => status_Flags_Device; set => status_Flags_Device = value; }
        public int Event_State { get => event_State; set => event_State = value; }
        public bool Reliability_usedevice { get; set; }
        public int Reliability { get => reliability; set => reliability = value; }
        [WNVDevice("Support Device", "WORD_RW")]
        public string Reliability_Device { get => reliability_Device; set => reliability_Device = value; }
        public bool Out_Of_Service_usedevice { get; set; }
        public bool Out_Of_Service { get => out_Of_Service; set => out_Of_Service = value; }
        [WNVDevice("Support Device", "BIT_RW")]
        public string Out_Of_Service_Device { get => out_Of_Service_Device; set => out_Of_Service_Device = value; }
        public UInt16 Relinquish_Default { get => relinquish_Default; set => relinquish_Default = value; }
        public UInt16 Number_Of_States { get => number_Of_States; set => number_Of_States = value; }
        /// <summary>
        /// The setter stores the array reference it is given, so a caller that keeps and edits that
        /// array also changes this object.
        /// </summary>
        public string[] State_Text { get => state_Text; set => state_Text = value; }
        public int Unsubscribed_COV { get => unsubscribed_COV; set => unsubscribed_COV = value; }
        [WNVDevice("Support Device", "BIT_RW")]
        public string Unsubscribed_COV_Device { get => unsubscribed_COV_Device; set => unsubscribed_COV_Device = value; }

        #endregion AttributesChangeSteal
    }
}
