/*
 * Holds the editable settings of one analog-output object, with the same members and defaults as
 * the analog-input class with two differences. There is no local float present value, only
 * Present_Value_Device and its conversion type, and a Relinquish_Default value is added. Status
 * flags, reliability and out-of-service keep the group of *_usedevice flag, local value and
 * WNVDevice-tagged *_Device string. Unsubscribed_COV keeps a value and a "BIT_RW" device string.
 * The constructor fills every member, and Clone returns a shallow copy.
 */
using GartaVan.NV4Device;

namespace GartaVan.BACNet.DataClasses
{
	public class BACnetIPAnalogOutputData : DataTableBase
	{
		private string object_Identifier;

		private string object_Name;

		private string object_Type;

		/// <summary>
		/// The only present-value member in this class that holds data; there is no float field for
		/// it.
		/// </summary>
		private string present_Value_Device;

		private int present_Value_Device_ConvType;

		private string description;

		private string device_Type;

		/// <summary>
		/// Comma-separated flag text, four "F" entries after construction, kept as a plain string.
		/// </summary>
		private string status_Flags;

		private string status_Flags_Device;

		private int event_State;

		private int reliability;

		private string reliability_Device;

		private bool out_Of_Service;

		private string out_Of_Service_Device;

		/// <summary>
		/// Unit code as an integer, 95 by default, with no range check.
		/// </summary>
		private int units;

		private float resolution;

		/// <summary>
		/// Float that the constructor sets to 0; no other member reads or changes it.
		/// </summary>
		private float relinquish_Default;

		private float cov_Increment;

		private bool useCoefficient;

		private float coefficient_Value;

		private int unsubscribed_COV;

		private string unsubscribed_COV_Device;

		public string Object_Identifier
		{
			get
			{
				return object_Identifier;
			}
			set
			{
				object_Identifier = value;
			}
		}

		public string Object_Name
		{
			get
			{
				return object_Name;
			}
			set
			{
				object_Name = value;
			}
		}

		public string Object_Type
		{
			get
			{
				return object_Type;
			}
			set
			{
				object_Type = value;
			}
		}

		public bool Present_Value_usedevice { get; set; }

		[WNVDevice("Support Device", "WORD_RW")]
		public string Present_Value_Device
		{
			get
			{
				return present_Value_Device;
			}
			set
			{
				present_Value_Device = value;
			}
		}

		public int Present_Value_Device_ConvType
		{
			get
			{
				return present_Value_Device_ConvType;
			}
			set
			{
				present_Value_Device_ConvType = value;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public string Device_Type
		{
			get
			{
				return device_Type;
			}
			set
			{
				device_Type = value;
			}
		}

		public bool Status_Flags_usedevice { get; set; }

		public string Status_Flags
		{
			get
			{
				return status_Flags;
			}
			set
			{
				status_Flags = value;
			}
		}

		[WNVDevice("Support Device", "WORD_RW")]
		public string Status_Flags_Device
		{
			get
			{
				return status_Flags_Device;
			}
			set
			{
				status_Flags_Device = value;
			}
		}

		public int Event_State
		{
			get
			{
				return event_State;
			}
			set
			{
				event_State = value;
			}
		}

		public bool Reliability_usedevice { get; set; }

		public int Reliability
		{
			get
			{
				return reliability;
			}
			set
			{
				reliability = value;
			}
		}

		[WNVDevice("Support Device", "WORD_RW")]
		public string Reliability_Device
		{
			get
			{
				return reliability_Device;
			}
			set
			{
				reliability_Device = value;
			}
		}

		public bool Out_Of_Service_usedevice { get; set; }

		public bool Out_Of_Service
		{
			get
			{
				return out_Of_Service;
			}
			set
			{
				out_Of_Service = value;
			}
		}

		[WNVDevice("Support Device", "BIT_RW")]
		public string Out_Of_Service_Device
		{
			get
			{
				return out_Of_Service_Device;
			}
			set
			{
				out_Of_Service_Device = value;
			}
		}

		public int Units
		{
			get
			{
				return units;
			}
			set
			{
				units = value;
			}
		}

		/// <summary>
		/// Default to the full float range; nothing in this class checks values against them.
		/// </summary>
		public float Min_Pres_Value { get; set; }

		public float Max_Pres_Value { get; set; }

		public float Resolution
		{
			get
			{
				return resolution;
			}
			set
			{
				resolution = value;
			}
		}

		public float Relinquish_Default
		{
			get
			{
				return relinquish_Default;
			}
			set
			{
				relinquish_Default = value;
			}
		}

		public float COV_Increment
		{
			get
			{
				return cov_Increment;
			}
			set
			{
				cov_Increment = value;
			}
		}

		public int Unsubscribed_COV
		{
			get
			{
				return unsubscribed_COV;
			}
			set
			{
				unsubscribed_COV = value;
			}
		}

		[WNVDevice("Support Device", "BIT_RW")]
		public string Unsubscribed_COV_Device
		{
			get
			{
				return unsubscribed_COV_Device;
			}
			set
			{
				unsubscribed_COV_Device = value;
			}
		}

		public bool UseCoefficient
		{
			get
			{
				return useCoefficient;
			}
			set
			{
				useCoefficient = value;
			}
		}

		public float Coefficient_Value
		{
			get
			{
				return coefficient_Value;
			}
			set
			{
				coefficient_Value = value;
			}
		}

		/// <summary>
		/// Every string starts as a literal, never null, so callers can read them directly.
		/// </summary>
		public BACnetIPAnalogOutputData()
		{
			Object_Identifier = "";
			Object_Name = "";
			Object_Type = "analog-output";
			// Starts true here, while the input class starts it false.
			Present_Value_usedevice = true;
			Present_Value_Device = "";
			Present_Value_Device_ConvType = 0;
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
			Units = 95;
			Min_Pres_Value = float.MinValue;
			Max_Pres_Value = float.MaxValue;
			Resolution = 1E-06f;
			Relinquish_Default = 0f;
			COV_Increment = 1E-06f;
			Unsubscribed_COV = 0;
			Unsubscribed_COV_Device = "";
			useCoefficient = false;
			coefficient_Value = 1f;
		}

		/// <summary>
		/// Shallow copy through MemberwiseClone. Because the own fields are immutable strings or
		/// value types, editing the copy does not alter this object; inherited fields are copied as
		/// they stand.
		/// </summary>
		public BACnetIPAnalogOutputData Clone()
		{
			return (BACnetIPAnalogOutputData)MemberwiseClone();
		}
	}
}
