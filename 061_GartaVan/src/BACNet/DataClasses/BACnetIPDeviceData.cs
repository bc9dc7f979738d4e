/*
 * Holds the property values of one BACnet device object as plain fields, each behind a get/set
 * property that stores the value with no validation. The constructor fills most fields with fixed
 * defaults. Clone produces a shallow copy for callers that need a separate instance to edit.
 */
using System;
using GartaVan.NV4Device;

namespace GartaVan.BACNet.DataClasses
{
	public class BACnetIPDeviceData
	{
		private string object_Identifier;
		private string object_Name;
		private string object_Type;
		private uint system_Status;
		private string vendor_Name;
		private ushort vendor_Identifier;
		private string model_Name;
		private string firmware_Revision;
		private string application_Software_Version;
		private string location;
		private string description;
		private uint protocol_Version;
		private uint protocol_Revision;
		private uint protocol_Services_Supported;
		private uint protocol_Object_Types_Supported;
		private System.Array object_List;
		private uint max_APDU_Length_Accepted;
		private uint segmentation_Supported;
		private System.DateTime local_Time;
		private System.DateTime local_Date;
		private uint apdu_segment_timeout;
		private uint apdu_Timeout;
		private uint number_of_APDU_Retries;
		private System.Array device_Address_Binding;
		private uint database_Revision;
		private string profile_Name;

		/// <summary>
		/// Defaults are assigned through the properties, which only store the value. Object_List,
		/// Device_Address_Binding, Local_Time and Local_Date are not set here. The two arrays
		/// therefore start as null and the two DateTime fields as DateTime.MinValue, so code
		/// reading them must allow for that.
		/// </summary>
		public BACnetIPDeviceData()
		{
			Object_Identifier = "";
			Object_Name = "FC6A Plus";
			Object_Type = "device";
			System_Status = 0;
			Vendor_Name = "Example Automation Ltd";
			Vendor_Identifier = 1066;
			Model_Name = "FC6A";
			Firmware_Revision = "";
			Application_Software_Version = "";
			Location = "";
			Description = "";
			Protocol_Version = 1;
			Protocol_Revision = 14;
			Protocol_Services_Supported = 0;
			Protocol_Object_Types_Supported = 0;
			Max_APDU_Length_Accepted = 1476;
			Segmentation_Supported = 0;
			APDU_Segment_Timeout = 5000;
			APDU_Timeout = 6000;
			Number_of_APDU_Retries = 3;
			Database_Revision = 0;
			Profile_Name = "";
		}

		/// <summary>
		/// MemberwiseClone copies every field value, so strings and numbers vary independently
		/// afterwards. Object_List and Device_Address_Binding are arrays, though, so copy and
		/// original share the same array objects: a changed element shows in both, while assigning
		/// a new array to one leaves the other alone.
		/// </summary>
		public BACnetIPDeviceData Clone() 
		{
			return (BACnetIPDeviceData)this.MemberwiseClone();
		}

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

		public uint System_Status
		{
			get 
			{
				return system_Status;
			}
			set 
			{
                system_Status = value;
			}
		}

		public string Vendor_Name
		{
			get 
			{
				return vendor_Name;
			}
			set 
			{
				vendor_Name = value;
			}
		}

		/// <summary>
		/// Stored as ushort, so only 0 to 65535 can be held.
		/// </summary>
		public ushort Vendor_Identifier
		{
			get 
			{
				return vendor_Identifier;
			}
			set 
			{
				vendor_Identifier = value;
			}
		}

		public string Model_Name
		{
			get 
			{
				return model_Name;
			}
			set 
			{
				model_Name = value;
			}
		}

		public string Firmware_Revision
		{
			get 
			{
				return firmware_Revision;
			}
			set 
			{
                firmware_Revision = value;
			}
		}

		public string Application_Software_Version
		{
			get 
			{
				return application_Software_Version;
			}
			set 
			{
                application_Software_Version = value;
			}
		}

		public string Location
		{
			get 
			{
				return location;
			}
			set 
			{
				location = value;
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

		public uint Protocol_Version
		{
			get 
			{
				return protocol_Version;
			}
			set 
			{
				protocol_Version = value;
			}
		}

		public uint Protocol_Revision
		{
			get 
			{
				return protocol_Revision;
			}
			set 
			{
				protocol_Revision = value;
			}
		}

		public uint Protocol_Services_Supported
		{
			get 
			{
				return protocol_Services_Supported;
			}
			set 
			{
				protocol_Services_Supported = value;
			}
		}

		public uint Protocol_Object_Types_Supported
		{
			get 
			{
				return protocol_Object_Types_Supported;
			}
			set 
			{
                protocol_Object_Types_Supported = value;
			}
		}

        
		/// <summary>
		/// System.Array is untyped, so neither element type nor rank is checked and callers must
		/// agree on the contents. The reference given is stored as is.
		/// </summary>
		public System.Array Object_List
		{
			get 
			{
				return object_List;
			}
			set 
			{
				object_List = value;
			}
		}
		
		public uint Max_APDU_Length_Accepted
		{
			get 
			{
				return max_APDU_Length_Accepted;
			}
			set 
			{
				max_APDU_Length_Accepted = value;
			}
		}

		public uint Segmentation_Supported
		{
			get 
			{
				return segmentation_Supported;
			}
			set 
			{
                segmentation_Supported = value;
			}
		}

		/// <summary>
		/// Local_Time and Local_Date are separate DateTime values, each with both a date and a time
		/// part. Nothing here keeps the two consistent.
		/// </summary>
		public DateTime Local_Time
		{
			get 
			{
				return local_Time;
			}
			set 
			{
				local_Time = value;
			}
		}

		public DateTime Local_Date
		{
			get 
			{
				return local_Date;
			}
			set 
			{
				local_Date = value;
			}
		}

		public uint APDU_Segment_Timeout
		{
			get 
			{
				return apdu_segment_timeout;
			}
			set 
			{
		        apdu_segment_timeout = value;
			}
		}

		public uint APDU_Timeout
		{
			get 
			{
				return apdu_Timeout;
			}
			set 
			{
				apdu_Timeout = value;
			}
		}

		public uint Number_of_APDU_Retries
		{
			get 
			{
				return number_of_APDU_Retries;
			}
			set 
			{
                number_of_APDU_Retries = value;
			}
		}

		/// <summary>
		/// Also an untyped System.Array stored by reference, so it is shared by clones in the same
		/// way as Object_List.
		/// </summary>
		public System.Array Device_Address_Binding
		{
			get 
			{
				return device_Address_Binding;
			}
			set 
			{
				device_Address_Binding = value;
			}
		}

		public uint Database_Revision
		{
			get 
			{
				return database_Revision;
			}
			set 
			{
                database_Revision = value;
			}
		}


		public string Profile_Name
		{
			get 
			{
				return profile_Name;
			}
			set 
			{
                profile_Name = value;
			}
		}
	}
}
