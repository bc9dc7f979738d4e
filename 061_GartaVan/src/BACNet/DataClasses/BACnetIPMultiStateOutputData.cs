/*
 * Holds one multi-state-output object record built on DataTableBase. It is laid out like the
 * multi-state-input record, but adds Relinquish_Default and has no literal present value. Status
 * flags, reliability and out-of-service each pair a bool *_usedevice flag with a literal and a
 * WNVDevice-tagged *_Device string. The present value exists only as Present_Value_Device. Clone
 * returns a shallow copy.
 */
using System;
using GartaVan.NV4Device;

namespace GartaVan.BACNet.DataClasses
{
	/// <summary>
	/// Multi-state Output
	/// </summary>
	public class BACnetIPMultiStateOutputData : DataTableBase
	{
		private string object_Identifier;
		private string object_Name;
		private string object_Type;
		private string present_Value_Device;
		private string description;
		private string device_Type;
		private string status_Flags;
		private string status_Flags_Device;
		private int event_State;
		private int reliability;
		private string reliability_Device;
		private bool out_Of_Service;
		private string out_Of_Service_Device;
		/// <summary>
		/// UInt16 fields, so Relinquish_Default and Number_Of_States each range from 0 to 65535.
		/// </summary>
		private System.UInt16 relinquish_Default;
		private System.UInt16 number_Of_States;
		private string[] state_Text;
		/// <summary>
		/// Unsubscribed_COV is an int, while its device string is tagged BIT_RW.
		/// </summary>
		private int unsubscribed_COV;
		private string unsubscribed_COV_Device;
		public BACnetIPMultiStateOutputData()
		{
			Object_Identifier = "";
			Object_Name = "";
			Object_Type = "multi-state-output";
            // Unlike the input record, Present_Value_usedevice defaults to true, since this class
            // holds only the device-string form of the present value.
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
			// Relinquish_Default and Number_Of_States both start at 1, and State_Text holds one
			// empty entry to match that count. Nothing keeps these in step when they are assigned
			// later.
			Relinquish_Default = 1;
			Number_Of_States = 1;
			State_Text = new string[] { "" };
			Unsubscribed_COV = 0;
            Unsubscribed_COV_Device = "";
		}

		/// <summary>
		/// A shallow copy: the clone and the original share one State_Text array until either is
		/// given a new array.
		/// </summary>
		public BACnetIPMultiStateOutputData Clone()
		{
			return (BACnetIPMultiStateOutputData)this.MemberwiseClone();
		}

		public string Object_Identifier
		{
			get { return object_Identifier; }
			set { object_Identifier = value; }
		}

		public string Object_Name
		{
			get { return object_Name; }
			set { object_Name = value; }
		}

		public string Object_Type
		{
			get { return object_Type; }
			set { object_Type = value; }
		}

		public bool Present_Value_usedevice { get; set; }

		[WNVDevice("Support Device", "WORD_RW")]
		public string Present_Value_Device
		{
			get { return present_Value_Device; }
			set { present_Value_Device = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string Device_Type
		{
			get { return device_Type; }
			set { device_Type = value; }
		}

		public bool Status_Flags_usedevice { get; set; }

		public string Status_Flags
		{
			get { return status_Flags; }
			set { status_Flags = value; }
		}

		[WNVDevice("Support Device", "WORD_RW")]
		public string Status_Flags_Device
		{
			get { return status_Flags_Device; }
			set { status_Flags_Device = value; }
		}

		public int Event_State
		{
			get { return event_State; }
			set { event_State = value; }
		}

		public bool Reliability_usedevice { get; set; }

		public int Reliability
		{
			get { return reliability; }
			set { reliability = value; }
		}

        [WNVDevice("Support Device", "WORD_RW")]
		public string Reliability_Device
		{
			get { return reliability_Device; }
			set { reliability_Device = value; }
		}

        public bool Out_Of_Service_usedevice { get; set; }

		public bool Out_Of_Service
		{
			get { return out_Of_Service; }
			set { out_Of_Service = value; }
		}

        [WNVDevice("Support Device", "BIT_RW")]
		public string Out_Of_Service_Device
		{
			get { return out_Of_Service_Device; }
			set { out_Of_Service_Device = value; }
		}

		public System.UInt16 Relinquish_Default
		{
			get { return relinquish_Default; }
			set { relinquish_Default = value; }
		}

		public System.UInt16 Number_Of_States
		{
			get { return number_Of_States; }
			set { number_Of_States = value; }
		}

		public string[] State_Text
		{
			get { return state_Text; }
			set { state_Text = value; }
		}

		public int Unsubscribed_COV
		{
			get { return unsubscribed_COV; }
			set { unsubscribed_COV = value; }
		}

        [WNVDevice("Support Device", "BIT_RW")]
		public string Unsubscribed_COV_Device
		{
			get { return unsubscribed_COV_Device; }
			set { unsubscribed_COV_Device = value; }
		}
	}
}
