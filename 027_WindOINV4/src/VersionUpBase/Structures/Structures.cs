/*
 * Defines plain data records for email, web server, capacity, logging, alarm, print/CF output,
 * channel, maintenance, font, text index, vector drawing and screen header settings. Each record
 * is a run of fixed-width fields, with Dummy members as padding and MarshalAs SizeConst on the
 * inline byte arrays. Each struct has a constructor taking a Boolean it ignores; calling it
 * allocates the padding arrays at their SizeConst lengths, creates empty lists and fills defaults,
 * which a default struct value would leave null or zero. The _V0112 types extend older records by
 * inserting fields or taking over padding, and the email structs copy themselves shallowly with
 * MemberwiseClone. Records nest (lists hold entries, entries hold DEVICE_STRUCT and other
 * sub-records), and nothing here holds shared state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;
using WindOINV3.Serialization;

namespace WindOINV4.VersionUpBase.Structures
{
   /// <summary>
   /// One email definition: six setting bytes and a padding byte, then the report device, the
   /// trigger, three address blocks, subject, body and attachment, three padding bytes and a
   /// part-object reference. Build it with the Boolean constructor, because a default value leaves
   /// Dummy2 and objPartObjectSO null and skips the nested constructors.
   /// </summary>
   public struct EMAILSETTING_DATA_RANGE_STRUCT_V0112
   {
      public UInt16 EmailNumber;
      public Byte EmailFunction;
      public Byte EmailOptionFlag;
      public Byte CharacterSet;
      public Byte Encode;
      public Byte DeviceCharacterSet;
      public Byte Dummy1;
      public WindLDR.Globals.DEVICE_STRUCT UseReportDevice;
      public TRIGGER_INFO TriggerInfo;
      public EMAIL_ADDRESS_INFO_STRUCT ToAddress;
      public EMAIL_ADDRESS_INFO_STRUCT CCAddress;
      public EMAIL_ADDRESS_INFO_STRUCT BCCAddress;
      public EMAIL_SUBJECT_BODY_STRUCT Subject;
      public EMAIL_SUBJECT_BODY_STRUCT EmailBody;
      public EMAIL_ATTACH_FILE_STRUCT AttachedFile;
      /// <summary>
      /// Marshalled as exactly three inline bytes, so the constructor allocates a length-3 array;
      /// an array of another length would not match SizeConst.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
      public Byte[] Dummy2;
      /// <summary>
      /// A class reference, so every copy of this struct, including those made by the copy
      /// constructor, points at the same PartObjectSOBase instance.
      /// </summary>
      public PartObjectSOBase objPartObjectSO;
      /// <summary>
      /// The argument is ignored. Choosing this constructor over the implicit default is what gives
      /// each nested member a constructed value and creates a fresh part object.
      /// </summary>
      public EMAILSETTING_DATA_RANGE_STRUCT_V0112(Boolean test)
      {
         EmailNumber = 0;
         EmailFunction = 0;
         EmailOptionFlag = 0;
         CharacterSet = 0;
         Encode = 0;
         DeviceCharacterSet = 0;
         Dummy1 = 0;
         UseReportDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
         TriggerInfo = new TRIGGER_INFO(true);
         ToAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
         CCAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
         BCCAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
         Subject = new EMAIL_SUBJECT_BODY_STRUCT(true);
         EmailBody = new EMAIL_SUBJECT_BODY_STRUCT(true);
         AttachedFile = new EMAIL_ATTACH_FILE_STRUCT(true);
         Dummy2 = new Byte[3];
         // Writes zero into each padding byte; Convert.ToByte('\0') is 0, the same value a new
         // array already holds.
         for (int y = 0; y < Dummy2.Length; y++)
         {
            Dummy2[y] = Convert.ToByte('\0');
         }
         objPartObjectSO = new PartObjectSOBase();
      }
      /// <summary>
      /// Makes a shallow copy: MemberwiseClone boxes the argument and copies it field by field.
      /// Value fields are duplicated, but Dummy2, objPartObjectSO and any references inside the
      /// nested fields stay shared with the source, so changing a Dummy2 element through the copy
      /// also changes the source.
      /// </summary>
      public EMAILSETTING_DATA_RANGE_STRUCT_V0112(EMAILSETTING_DATA_RANGE_STRUCT_V0112 emailContents)
      {
         this = (EMAILSETTING_DATA_RANGE_STRUCT_V0112)emailContents.MemberwiseClone();
      }
   }

   /// <summary>
   /// A table of email definitions in the older entry layout: a count, two padding bytes, one
   /// offset per entry and the entries themselves. The count is a separate field and is not
   /// computed from the lists, so code that adds or removes entries must keep
   /// EmailContentsQuantity, OffsetToEmailContents.Count and EmailContants.Count in step. The
   /// constructor starts them at 0, empty and empty.
   /// </summary>
   public struct EMAILSETTING_LIST_RANGE_STRUCT
   {
      public UInt16 EmailContentsQuantity;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[] Dummy;
      public List<UInt32> OffsetToEmailContents;
      public List<EMAILSETTING_DATA_RANGE_STRUCT> EmailContants;
      public EMAILSETTING_LIST_RANGE_STRUCT(Boolean test)
      {
         EmailContentsQuantity = 0;
         Dummy = new Byte[2];
         for (int y = 0; y < Dummy.Length; y++)
         {
            Dummy[y] = Convert.ToByte('\0');
         }
         OffsetToEmailContents = new List<UInt32>();
         EmailContants = new List<EMAILSETTING_DATA_RANGE_STRUCT>();
      }
      /// <summary>
      /// Shallow copy: both lists and the padding array are shared with the source, so an entry
      /// added through the copy also appears in the original.
      /// </summary>
      public EMAILSETTING_LIST_RANGE_STRUCT(EMAILSETTING_LIST_RANGE_STRUCT emailList)
      {
         this = (EMAILSETTING_LIST_RANGE_STRUCT)emailList.MemberwiseClone();
      }
   }

   /// <summary>
   /// Same layout and count rules as EMAILSETTING_LIST_RANGE_STRUCT, but the entries are
   /// EMAILSETTING_DATA_RANGE_STRUCT_V0112 records.
   /// </summary>
   public struct EMAILSETTING_LIST_RANGE_STRUCT_V0112
   {
      public UInt16 EmailContentsQuantity;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[] Dummy;
      public List<UInt32> OffsetToEmailContents;
      public List<EMAILSETTING_DATA_RANGE_STRUCT_V0112> EmailContants;
      public EMAILSETTING_LIST_RANGE_STRUCT_V0112(Boolean test)
      {
         EmailContentsQuantity = 0;
         Dummy = new Byte[2];
         for (int y = 0; y < Dummy.Length; y++)
         {
            Dummy[y] = Convert.ToByte('\0');
         }
         OffsetToEmailContents = new List<UInt32>();
         EmailContants = new List<EMAILSETTING_DATA_RANGE_STRUCT_V0112>();
      }
      /// <summary>
      /// Shallow copy like the other copy constructors: the two lists and the Dummy array are the
      /// same objects as in emailList.
      /// </summary>
      public EMAILSETTING_LIST_RANGE_STRUCT_V0112(EMAILSETTING_LIST_RANGE_STRUCT_V0112 emailList)
      {
         this = (EMAILSETTING_LIST_RANGE_STRUCT_V0112)emailList.MemberwiseClone();
      }
   }


   /// <summary>
   /// One entry of the web server file table, and the only struct in this file marked Serializable.
   /// </summary>
   [Serializable]
   public struct WEB_SERVER_FILE
   {
      public UInt16 Permission;
      public UInt16 LenghtOfFileName;
      public string FileName;
      public Int32 Bytes;

      /// <summary>
      /// Starts with an empty name, LenghtOfFileName 0 and Bytes 0. LenghtOfFileName is stored
      /// apart from FileName, so set both together when naming a file.
      /// </summary>
      public WEB_SERVER_FILE(Boolean dumy)
      {
         Permission = 0xFFFE;
         LenghtOfFileName = 0;
         FileName = String.Empty;
         Bytes = 0;
      }
   }

   /// <summary>
   /// Web server settings: two range pointers and a byte count first, then the function options,
   /// the remote control block, the default page and the file table.
   /// </summary>
   public struct WEB_SERVER_FUNCTION_STRUCT
   {
		public UInt32 ProjectSettingsForWebServerRangePointer;
		public UInt32 SecurityGroupSettingsForWebServerRangePointer;
      public UInt32 ByteNumberOfProjectSettingsForWebServerFunction;
		public byte WebServerFunctionOption;
		public byte AllowRemoteControlFunction;
      public Int16 ProcessingInterval;
      public UInt32 PortNumerForRemoteControl;
		public byte RemoteFunctionOptions;
      /// <summary>
      /// Three padding bytes, sized and zeroed by the constructor.
      /// </summary>
      public Byte[] Dummy1;
      public WindLDR.Globals.DEVICE_STRUCT ParameterOfTerminatingRemoteFunction;
		public byte DefaultShowingPageMode;
		public byte Dummy2;
      public UInt16 DefaultShowingPageLengthOfFile;
      public string DefaultShowingPageFileName;
      public UInt32 ByteNumberOfSecurityGroupSettingsForWebServerFunction;
		public UInt32 TheNumbereOfFiles;
      public List <WEB_SERVER_FILE> WebServerFileTable;

      public WEB_SERVER_FUNCTION_STRUCT(Boolean dummy)
      {
         // The pointers and byte counts are fixed constants here and are not computed from the
         // field sizes, so a change to the layout means checking these values by hand.
         ProjectSettingsForWebServerRangePointer         = 8;
         SecurityGroupSettingsForWebServerRangePointer   = 48;
         ByteNumberOfProjectSettingsForWebServerFunction = 44;
         WebServerFunctionOption                         = 3;
         AllowRemoteControlFunction                      = 0;
         ProcessingInterval                              = 0;
         PortNumerForRemoteControl                       = 0;
         RemoteFunctionOptions                           = 1;
         Dummy1 = new Byte[3];
         for (int y = 0; y < Dummy1.Length; y++)
         {
            Dummy1[y] = 0;
         }
         ParameterOfTerminatingRemoteFunction            = new WindLDR.Globals.DEVICE_STRUCT(true);
         DefaultShowingPageMode                          = 1;
         Dummy2                                          = 0;
         // 8 is the character count of the default name "top.html", so changing
         // DefaultShowingPageFileName means updating this length too.
         DefaultShowingPageLengthOfFile                  = 8;
         DefaultShowingPageFileName                      = "top.html";
         ByteNumberOfSecurityGroupSettingsForWebServerFunction = 4;
         // Starts at 0 to agree with the empty WebServerFileTable. It is a plain field and does
         // not follow the list's Count by itself.
         TheNumbereOfFiles                               = 0;
         WebServerFileTable                              = new List<WEB_SERVER_FILE>();
      }
   }

	/// <summary>
	/// Six Int16 fields, 12 bytes of field width, the last one padding.
	/// </summary>
	public struct CAPACITY_STRUCT
	{
		public Int16 LKCapacity;
		public Int16 LKRCapacity;
		public Int16 AlarmCapacity;
		public Int16 LoggingCapacity;
      public Int16 OperationCapacity;
      public Int16 Dummy;

      public CAPACITY_STRUCT(Boolean test)
      {
			LKCapacity        = 1024;
			LKRCapacity       = 1024;
			AlarmCapacity     = 1024;
			LoggingCapacity   = 8944;
			OperationCapacity = 1024;
			Dummy             = 0;
      }
	}

	/// <summary>
	/// Four bytes, a UInt32 and 12 padding bytes make 20 bytes, the same total as
	/// LOGGING_DATA_SETTING_RANGE_STRUCT_V0112.
	/// </summary>
	public struct LOGGING_DATA_SETTING_RANGE_STRUCT
	{
		public Byte CurrentMode;
		public Byte LoggingOption;
		public Byte CurrentModeOperationLog;
		public Byte Dummy;
      public UInt32 ClearLogData;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
      public Byte[]  DummyClearLogData;

		public LOGGING_DATA_SETTING_RANGE_STRUCT(Boolean test)
		{
			LoggingOption             = 0;
			CurrentMode               = 0;
			CurrentModeOperationLog   = 0;
			Dummy                     = 0;
			ClearLogData              = 0;
			// Allocated at exactly 12 bytes to match SizeConst; a new array starts zeroed.
			DummyClearLogData         = new Byte[12];
		}
	}

   /// <summary>
   /// A class rather than a struct, so STRINGS_LOGGING_SETTINGS.StringSetList holds references and
   /// two list entries can be the same object. Its fixed fields are six bytes plus an Int16, which
   /// is where GetSize's 8 comes from; the String value is not counted.
   /// </summary>
   public class STRING_SET
   {
      public Byte SizeOfString;
      public Byte DataType;
      public Byte Digits;
      public Byte Options;
      public Byte FloatingDigits;
      public Byte FloatingSymbol;
      public Int16 TextID;
      public String String;
      public STRING_SET()
      {
         SizeOfString = 4;
         DataType = 0;
         Digits = 0;
         Options = 0;
         FloatingDigits = 0;
         FloatingSymbol = 0;
         TextID = 0;
         String = String.Empty;
      }

		/// <summary>
		/// Fixed part only: six single bytes plus two for TextID, 6 + 2 = 8.
		/// </summary>
		public static uint GetSize()
		{
         return 8;
		}
      /// <summary>
      /// Size used for the V170 format: a constant 12, four bytes more than GetSize.
      /// </summary>
      public static uint GetSizeV170()
      { 
         return 12;
      }
   }

	public struct CHANNELDATA_HEADER_STRUCT
	{
		public Byte DevLogging;
		public Byte Dummy;
		public Int16 NoOfData;

      public CHANNELDATA_HEADER_STRUCT(Boolean test)
		{
			DevLogging = 0;
			Dummy = 0;
			NoOfData = 2;
		}
	}

	/// <summary>
	/// The field widths add up to 12 bytes: 1+1+2+2+2+1+1+2.
	/// </summary>
	public struct ALARMCONFIGURERANGE1_STRUCT
	{
		public Byte BlockNoOfAlarmLog;
		public Byte StorageMethodOrAlarmScreen;
		public Int16 PopupScreenNo;
		public Int16 CordinateX;
		public Int16 CordinateY;
		public Byte TextBrowserSetting;
		public Byte BlinkBacklight;
		public Int16 MonitoringPeriod;

      public ALARMCONFIGURERANGE1_STRUCT(Boolean test)
		{
			BlockNoOfAlarmLog = 0;
			StorageMethodOrAlarmScreen = 2;
			PopupScreenNo = 1;
			CordinateX = 0;
			CordinateY = 0;
			TextBrowserSetting = 0;
			BlinkBacklight = 0;
			MonitoringPeriod = 20;
		}
	}

	/// <summary>
	/// Four single bytes. ALARMCONFIGURERANGE2_STRUCT_V0112 keeps these four in the same order with
	/// the same defaults and adds four more bytes.
	/// </summary>
	public struct ALARMCONFIGURERANGE2_STRUCT
	{
		public Byte BuzzerOption;
		public Byte HistMode2;
		public Byte RefScreenType;
		public Byte CurrentMode;

      public ALARMCONFIGURERANGE2_STRUCT(Boolean test)
		{
			BuzzerOption      = 1;
			HistMode2         = 0;
			RefScreenType     = 0;
			CurrentMode       = 0;
		}
	}

	/// <summary>
	/// The fields after Size add up to 8 bytes (1+1+1+1+2+2), or 12 with Size. Size itself is set
	/// to the constant 36, not to this sum.
	/// </summary>
	public struct ALARMCONFIGURERANGE3_STRUCT
	{
		public UInt32 Size;
		public Byte OutputForm;
		public Byte AdditionTrigger;
      public Byte PrintItem;
      public Byte PrintOption;
		public Int16 LimitationOfFileNumberBatch;
		public Int16 LimitaionOfFileNumberRealTime;

      public ALARMCONFIGURERANGE3_STRUCT(Boolean test)
		{
         Size           = 36;
			OutputForm     = 0;
			AdditionTrigger   = 0;
         PrintItem         = 0x3B;
			PrintOption       = 0;
			LimitationOfFileNumberBatch      = 0;
			LimitaionOfFileNumberRealTime    = 0;
		}
	}

	/// <summary>
	/// Two Int16 size fields, then the two file names. The sizes are separate values that the
	/// strings do not update.
	/// </summary>
	public struct PRINTORCFDATA_STRUCT
	{
		public Int16 BatchFileSize;
		public Int16 RealTimeFileSize;
      public string BatchFileName;
      public string RealTimeFileName;

      public PRINTORCFDATA_STRUCT(Boolean test)
		{
			BatchFileSize        = 0;
			RealTimeFileSize     = 0;
         BatchFileName        = String.Empty;
         RealTimeFileName     = String.Empty;
		}
	}

	/// <summary>
	/// The batch and real-time halves share one shape: a use flag, a date/time setting, two padding
	/// bytes and a device.
	/// </summary>
	public struct PRINTORCFDATA_STRUCT1
	{
		public Byte UseFileNameDeviceBatchFlag;
		public Byte AddDateTimeSettingBatch;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[]  dummy;
      public WindLDR.Globals.DEVICE_STRUCT FileNameDeviceBatch;
		public Byte UseFileNameDeviceRealTimeFlag;
		public Byte AddDateTimeSettingRealTime;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[]  dummy1;
      public WindLDR.Globals.DEVICE_STRUCT FileNameDeviceRealTime;

      public PRINTORCFDATA_STRUCT1(Boolean test)
		{
			UseFileNameDeviceBatchFlag          = 0;
			AddDateTimeSettingBatch             = 0;

			dummy                               = new Byte[2];
			dummy[0]                            = 0;
			dummy[1]                            = 0;
			// Uses the parameterless DEVICE_STRUCT constructor, while PRINTORCFDATA_STRUCT1_V0112
			// builds its devices with DEVICE_STRUCT(true).
			FileNameDeviceBatch                 = new WindLDR.Globals.DEVICE_STRUCT();
			UseFileNameDeviceRealTimeFlag       = 0;
			AddDateTimeSettingRealTime          = 0;

			dummy1                              = new Byte[2];
			dummy1[0]                           = 0;
			dummy1[1]                           = 0;
			FileNameDeviceRealTime              = new WindLDR.Globals.DEVICE_STRUCT();
		}
	}

	public struct MESSAGEDATA_STRUCT
	{
		public Int16 MessageNo;
		public Int16 DetailNo;

		public MESSAGEDATA_STRUCT(Boolean test)
		{
			MessageNo  = 0;
			DetailNo   = 0;
		}
	};

	/// <summary>
	/// Eight bytes: two Int16 values, two bytes and an Int16. ALARMDATA_STRUCT_V0112 keeps these
	/// and adds 16 Level bytes after them.
	/// </summary>
	public struct ALARMDATA_STRUCT
	{
		public Int16 Enable;
		public Int16 State;
		public Byte RegisterLogData;
		public Byte Dummy;
		public Int16 Lock;

      public ALARMDATA_STRUCT(Boolean test)
		{
			Enable                  = 0;
			State                   = 0;
			RegisterLogData         = 0;
			Dummy                   = 0;
			Lock                    = 0;
		}
	};

	public struct MAINTENANCE_CONFIGURE_STRUCT
	{
		public Int16 NumberOfSettings;
		public Byte CurrentMode;
		public Byte Dummy;

      public MAINTENANCE_CONFIGURE_STRUCT(Boolean test)
		{
			NumberOfSettings     = 0;
			CurrentMode          = 0;
			Dummy                = 0;
		}
	}

	/// <summary>
	/// 16 bytes of field width: four Int16 values and two UInt32 values.
	/// </summary>
	public struct CHANNELDATA_STRUCT1
	{
		public Int16 Option;
		public Int16 Dummy;
		public Int16 NoticePercentage;
		public Int16 NoticePercentage2;
		public UInt32 InformationLogging;
		public UInt32 SamplingMethod;

      public CHANNELDATA_STRUCT1(Boolean test)
		{
			Option = 0;
			Dummy = 0;
			NoticePercentage  = 0;
			NoticePercentage2 = 0;
			InformationLogging = 0;
			SamplingMethod = 0;
		}
	}

	/// <summary>
	/// Same 12-byte shape and Size of 36 as ALARMCONFIGURERANGE3_STRUCT, with its PrintItem and
	/// PrintOption bytes replaced by one Int16 Dummy.
	/// </summary>
	public struct CHANNELDATA_STRUCT2
	{
		public UInt32 Size;
		public Byte Outputform;
		public Byte Additiontrigger;
		public Int16 Dummy;
		public Int16 LimitationOfFileNumberBatch;
      public Int16 LimitaionOfFileNumberRealTime;

      public CHANNELDATA_STRUCT2(Boolean test)
		{
         Size           = 36;
			Outputform     = 0;
			Additiontrigger            = 0;
			Dummy                      = 0;
			LimitationOfFileNumberBatch      = 0;
			LimitaionOfFileNumberRealTime    = 0;
		}
	}

	public struct DEVICEDATASIZE_STRUCT
	{
		public Byte DeviceDataSize;
		public Byte Dummy1;
		public Byte Dummy2;
		public Byte Dummy3;

      public DEVICEDATASIZE_STRUCT(Boolean test)
		{
			DeviceDataSize = 0;
			Dummy1 = 0;
			Dummy2 = 0;
			Dummy3 = 0;
		}
	}

	public struct COPY_DETAILS_STRUCT
	{
		public Byte CopySetting;
		public Byte CopyOptionsSetting;
		public Byte CopyStartingPoint;
		public Byte CopyDataSetting;

      public COPY_DETAILS_STRUCT(Boolean test)
      {
			CopySetting = 0;
			CopyOptionsSetting = 0;
			CopyStartingPoint = 0x01;
			CopyDataSetting = 0x01;
		}
	}

	/// <summary>
	/// Nineteen padding bytes (16 + 3) come before the one-byte name size and the name; the
	/// constructor sizes both arrays to their SizeConst values.
	/// </summary>
	public struct CHANNEL_NAME_STRUCT
	{
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
      public Byte[] dummy1;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
      public Byte[] dummy2;
      public Byte    sizeOfChannelName;
      public String channelName;

      public CHANNEL_NAME_STRUCT(Boolean test)
		{
			dummy1 = new Byte[16];
			for (int y = 0; y < dummy1.Length; y++)
			{
				dummy1[y] = Convert.ToByte('\0');
			}
			dummy2 = new Byte[3];
			for (int z = 0; z < dummy2.Length; z++)
			{
				dummy2[z] = Convert.ToByte('\0');
			}
			// Starts at 4 while channelName is empty, so this field is not kept equal to the
			// string's length.
			sizeOfChannelName = 4;
			channelName = String.Empty;
		}
	}

   /// <summary>
   /// Holds STRING_SET objects by reference. The Boolean constructor is needed to get a non-null
   /// list.
   /// </summary>
   public struct STRINGS_LOGGING_SETTINGS
	{
      public List<STRING_SET> StringSetList;

      public STRINGS_LOGGING_SETTINGS(Boolean test)
      {
         StringSetList = new List<STRING_SET>();
      }
   }

	public struct CHANNEL_DETAILS_SETTINGS
	{
      public List<CHANNEL_DETAILS_DATALOG> channelDetailForDatalogArray;

      public CHANNEL_DETAILS_SETTINGS(Boolean test)
		{
			channelDetailForDatalogArray = new List<CHANNEL_DETAILS_DATALOG>();
		}
	}

	/// <summary>
	/// One logged device range: a starting device, a word count and two padding bytes.
	/// </summary>
	public struct CHANNEL_DETAILS_DATALOG
	{
      public WindLDR.Globals.DEVICE_STRUCT topDeviceAddress;
      public Int16 numberOfWords;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] Dummy;

		public CHANNEL_DETAILS_DATALOG(Boolean dummy)
		{
			topDeviceAddress = new WindLDR.Globals.DEVICE_STRUCT();
			numberOfWords = 0;
			Dummy = new Byte[2];
			for (int y = 0; y < Dummy.Length; y++)
			{
				Dummy[y] = Convert.ToByte('\0');
			}
		}
	}

	/// <summary>
	/// Four option bytes, then seven DEVICE_STRUCT values: the current value, three report devices
	/// and three threshold entries for levels 1 to 3. The constructor builds all seven with the
	/// parameterless DEVICE_STRUCT constructor.
	/// </summary>
	public struct PREVENTIVE_MAINTENANCE_STRUCT
	{
		public Byte SettingFlag;
		public Byte Option;
		public Byte DataType;
		public Byte UseLevel;
      public WindLDR.Globals.DEVICE_STRUCT CurrentValueDeviceStruct;
      public WindLDR.Globals.DEVICE_STRUCT ReportDeviceLV1DeviceStruct;
      public WindLDR.Globals.DEVICE_STRUCT ReportDeviceLV2DeviceStruct;
      public WindLDR.Globals.DEVICE_STRUCT ReportDeviceLV3DeviceStruct;
      public WindLDR.Globals.DEVICE_STRUCT ThresholdValueOrDeviceLV1DeviceStruct;
      public WindLDR.Globals.DEVICE_STRUCT ThresholdValueOrDeviceLV2DeviceStruct;
      public WindLDR.Globals.DEVICE_STRUCT ThresholdValueOrDeviceLV3DeviceStruct;

		public PREVENTIVE_MAINTENANCE_STRUCT(Boolean test)
		{
			SettingFlag                       = 0;
			Option                            = 0;
			DataType                          = 1;
			UseLevel                          = 1;
         CurrentValueDeviceStruct          = new WindLDR.Globals.DEVICE_STRUCT();
         ReportDeviceLV1DeviceStruct       = new WindLDR.Globals.DEVICE_STRUCT();
         ReportDeviceLV2DeviceStruct       = new WindLDR.Globals.DEVICE_STRUCT();
         ReportDeviceLV3DeviceStruct       = new WindLDR.Globals.DEVICE_STRUCT();
         ThresholdValueOrDeviceLV1DeviceStruct = new WindLDR.Globals.DEVICE_STRUCT();
         ThresholdValueOrDeviceLV2DeviceStruct = new WindLDR.Globals.DEVICE_STRUCT();
         ThresholdValueOrDeviceLV3DeviceStruct = new WindLDR.Globals.DEVICE_STRUCT();  
		}
	};

   /// <summary>
   /// Same 20 bytes as LOGGING_DATA_SETTING_RANGE_STRUCT. osEncoding takes the first two of the
   /// older twelve padding bytes and leaves ten (2 + 10 = 12), so no other field moves.
   /// </summary>
   public struct LOGGING_DATA_SETTING_RANGE_STRUCT_V0112
   {
      public Byte CurrentMode;
      public Byte LoggingOption;
      public Byte CurrentModeOperationLog;
      public Byte Dummy;
      public UInt32 ClearLogData;
      public Int16 osEncoding;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
      public Byte[] DummyClearLogData;

      public LOGGING_DATA_SETTING_RANGE_STRUCT_V0112(Boolean test)
      {
         LoggingOption = 0;
         CurrentMode = 0;
         CurrentModeOperationLog = 0;
         Dummy = 0;
         ClearLogData = 0;
         osEncoding = 0xFF;
         DummyClearLogData = new Byte[10];
      }
   }
   /// <summary>
   /// Eight bytes: the four ALARMCONFIGURERANGE2_STRUCT bytes with the same defaults, two flash
   /// bytes and two padding bytes.
   /// </summary>
   public struct ALARMCONFIGURERANGE2_STRUCT_V0112
   {
      public Byte BuzzerOption;
      public Byte HistMode2;
      public Byte RefScreenType;
      public Byte CurrentMode;
      public Byte BuzzerScreenFlash;
      public Byte BuzzerScreenFlashLevel;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[] Dummy;

      public ALARMCONFIGURERANGE2_STRUCT_V0112(Boolean test)
      {
         BuzzerOption = 1;
         HistMode2 = 0;
         RefScreenType = 0;
         CurrentMode = 0;
         BuzzerScreenFlash = 0;
         BuzzerScreenFlashLevel = 2;
         Dummy = new Byte[2];
         for (int y = 0; y < Dummy.Length; y++)
         {
            Dummy[y] = 0;
         }
      }
   }
   /// <summary>
   /// 24 bytes: the eight ALARMDATA_STRUCT bytes in the same order, then a 16-byte Level array that
   /// starts zeroed.
   /// </summary>
   public struct ALARMDATA_STRUCT_V0112
   {
      public Int16 Enable;
      public Int16 State;
      public Byte RegisterLogData;
      public Byte Dummy;
      public Int16 Lock;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
      public Byte[] Level;
      public ALARMDATA_STRUCT_V0112(Boolean test)
      {
         Enable = 0;
         State = 0;
         RegisterLogData = 0;
         Dummy = 0;
         Lock = 0;
         Level = new Byte[16];
      }
   };

   /// <summary>
   /// 16 bytes. Addtionaltrigger2 and three padding bytes sit between AdditionTrigger and
   /// PrintItem, so PrintItem moves from offset 6 in ALARMCONFIGURERANGE3_STRUCT to offset 10 (4 +
   /// 1 + 1 + 1 + 3).
   /// </summary>
   public struct ALARMCONFIGURERANGE3_STRUCT_V0112
   {
      public UInt32 Size;
      public Byte OutputForm;
      public Byte AdditionTrigger;
      public Byte Addtionaltrigger2;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
      public Byte[] Dummy;
      public Byte PrintItem;
      public Byte PrintOption;
      public Int16 LimitationOfFileNumberBatch;
      public Int16 LimitaionOfFileNumberRealTime;

      public ALARMCONFIGURERANGE3_STRUCT_V0112(Boolean test)
      {
         Size = 36;
         OutputForm = 0;
         AdditionTrigger = 0;
         Addtionaltrigger2 = 0;
         Dummy = new Byte[3];
         for (int y = 0; y < Dummy.Length; y++)
         {
            Dummy[y] = 0;
         }
         PrintItem = 0x3B;
         PrintOption = 0;
         LimitationOfFileNumberBatch = 0;
         LimitaionOfFileNumberRealTime = 0;
      }
   }

   /// <summary>
   /// Like PRINTORCFDATA_STRUCT1, but with two store-path devices inserted after the batch padding
   /// and before FileNameDeviceBatch. The constructor builds each of the four devices with
   /// DEVICE_STRUCT(true).
   /// </summary>
   public struct PRINTORCFDATA_STRUCT1_V0112
   {
      public Byte UseFileNameDeviceBatchFlag;
      public Byte AddDateTimeSettingBatch;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[] dummy;
      public WindLDR.Globals.DEVICE_STRUCT StoreFilePathBatchMode;
      public WindLDR.Globals.DEVICE_STRUCT StoreFilePathRealTime;
      public WindLDR.Globals.DEVICE_STRUCT FileNameDeviceBatch;
      public Byte UseFileNameDeviceRealTimeFlag;
      public Byte AddDateTimeSettingRealTime;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[] dummy1;
      public WindLDR.Globals.DEVICE_STRUCT FileNameDeviceRealTime;

      public PRINTORCFDATA_STRUCT1_V0112(Boolean test)
      {
         UseFileNameDeviceBatchFlag = 0;
         AddDateTimeSettingBatch = 0;

         dummy = new Byte[2];
         dummy[0] = 0;
         dummy[1] = 0;
         StoreFilePathBatchMode = new WindLDR.Globals.DEVICE_STRUCT(true);
         StoreFilePathRealTime = new WindLDR.Globals.DEVICE_STRUCT(true);
         FileNameDeviceBatch = new WindLDR.Globals.DEVICE_STRUCT(true);
         UseFileNameDeviceRealTimeFlag = 0;
         AddDateTimeSettingRealTime = 0;

         dummy1 = new Byte[2];
         dummy1[0] = 0;
         dummy1[1] = 0;
         FileNameDeviceRealTime = new WindLDR.Globals.DEVICE_STRUCT(true);
      }
   }
   /// <summary>
   /// Same byte layout as ALARMCONFIGURERANGE3_STRUCT_V0112, with the two print bytes kept as
   /// DummyPrintItem and DummyPrintOption. Here those start at 0, where that struct starts
   /// PrintItem at 0x3B.
   /// </summary>
   public struct CHANNELDATA_STRUCT2_V0112
   {
      public UInt32 Size;
      public Byte Outputform;
      public Byte Additiontrigger;
      public Byte Additiontrigger2;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
      public Byte[] DummyArray;
      public Byte DummyPrintItem;
      public Byte DummyPrintOption;
      public Int16 LimitationOfFileNumberBatch;
      public Int16 LimitaionOfFileNumberRealTime;

      public CHANNELDATA_STRUCT2_V0112(Boolean test)
      {
         Size = 36;
         Outputform = 0;
         Additiontrigger = 0;
         Additiontrigger2 = 0;
         DummyArray = new Byte[3];
         DummyPrintItem = 0;
         DummyPrintOption = 0;
         LimitationOfFileNumberBatch = 0;
         LimitaionOfFileNumberRealTime = 0;
      }
   }
   /// <summary>
   /// Twelve bytes of field width: a UInt32 data size, two Int16 dimensions and four single bytes.
   /// </summary>
   public struct FONT_BITMAPDATA_STRUCT
   {
      public UInt32 BitmapDataSize;
      public Int16 BitmapSizeX;
      public Int16 BitmapSizeY;
      public Byte Compression;
      public Byte Colors;
      public Byte Dummy1;
      public Byte Dummy2;

      public FONT_BITMAPDATA_STRUCT(Boolean test)
      {
         BitmapDataSize = 0;
         BitmapSizeX = 0;
         BitmapSizeY = 0;
         Compression = 0;
         Colors = 2;
         Dummy1 = 0;
         Dummy2 = 0;
      }
   }

   /// <summary>
   /// 16 bytes of field width: 2+1+1+4+2+2+4.
   /// </summary>
   public struct IndexTableTextRange_V0112
   {
      public Int16 MessageNo;
      public Byte TextColor;
      public Byte Attribute;
      public UInt32 MessageDataPointer; //file pointer (language data block)
      public UInt16 LineNumber;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[] Dummy;
      public UInt32 LongestLinePt;

      public IndexTableTextRange_V0112(Boolean test)
      {
         MessageNo = 0;
         TextColor = 0;
         Attribute = 0;
         LineNumber = 0;
         Dummy = new Byte[2];
         for (int y = 0; y < Dummy.Length; y++)
         {
            Dummy[y] = Convert.ToByte('\0');
         }
         LongestLinePt = 0;
         MessageDataPointer = 0;
      }
   }
   /// <summary>
   /// The parameterless constructor sets nothing, so TypeName and SubDataTypeDict start null.
   /// Callers have to create the dictionary before adding sub-types.
   /// </summary>
   public class NativeUserDataType
   {
      public String TypeName;
      public Dictionary<String, NativeSubUserDataType> SubDataTypeDict;
      public NativeUserDataType()
      {
      }
   }
   /// <summary>
   /// A drawing element record. Its fields add up to GetSize's 24: four bytes, five Int16 values
   /// (10) and ten more bytes, 4 + 10 + 10 = 24.
   /// </summary>
   public struct VectorData
   {
      public Byte DataType;
      public Byte ShapeType;
      public Byte LineType;
      public Byte LineWidth;
      public Int16 DisplayPointX;
      public Int16 DisplayPointY;
      public Int16 Width;
      public Int16 Height;
      public Int16 DataSize;
      public Byte Shadow;
      public Byte Blink;
      public Byte FgColor;
      public Byte BgColor;
      public Byte Dummy1;
      public Byte Pattern;
      public Byte LayerFlg;
      public Byte Dummy2;
      public Byte Dummy3;
      public Byte Dummy4;

      public VectorData(Boolean dummy)
      {
         DataType = 2;
         ShapeType = 2;
         LineType = 1;
         LineWidth = 1;
         DisplayPointX = 1;
         DisplayPointY = 1;
         Width = 1;
         Height = 1;
         DataSize = 0;
         Shadow = 0;
         Blink = 0;
         FgColor = 1;
         BgColor = 1;
         Dummy1 = 0;
         Pattern = 1;
         LayerFlg = 0;
         Dummy2 = 0;
         Dummy3 = 0;
         Dummy4 = 0;
      }

      /// <summary>
      /// A constant, not computed from the fields, so it has to be changed by hand if a field is
      /// added or widened.
      /// </summary>
      public static UInt32 GetSize()
      {
         return 24;
      }
   }

   /// <summary>
   /// Screen header. Its fixed fields add up to 56 bytes: 12 bytes through FocusMove, nine UInt32
   /// pointers and values (36), then 1+1+2+1+2+1 = 8. The constructor starts every pointer at 0.
   /// </summary>
   public struct HeaderRangeStuct
   {
      public Byte ScreenID;
      public Byte BackColorOfScreen;
      public Int16 ScreenNo;
      public Int16 ScreenWidth;
      public Int16 ScreenHeight;
      public Byte PasswordGroup;
      public Byte Dummy1;
      public Int16 FocusMove;
      public UInt32 DrawDataPtr;
      public UInt32 OverlayScreenLinkDataPtr;
      public UInt32 Dummy2;
      public UInt32 PartsDataPtr;
      public UInt32 ScriptDataPtr;
      public UInt32 DummyData3Ptr;
      public UInt32 PartsLinkDataPtr;
      public UInt32 ScreenType;
      public UInt32 ReadTablePtr;
      public Byte Dummy3;
      public Byte Dummy4;
      public Int16 Dummy5;
      public Byte Blink;
      /// <summary>
      /// Two bytes, allocated zeroed by the constructor to match SizeConst.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
      public Byte[] ArrDummy1;
      public Byte BackLightColor;

      public HeaderRangeStuct(Boolean dummy)
      {
         ScreenID = 1;
         BackColorOfScreen = 0;
         ScreenNo = 0;
         ScreenWidth = 0;
         ScreenHeight = 0;
         PasswordGroup = 0;
         Dummy1 = 0;
         FocusMove = 0;
         DrawDataPtr = 0;
         OverlayScreenLinkDataPtr = 0;
         Dummy2 = 0;
         PartsDataPtr = 0;
         ScriptDataPtr = 0;
         DummyData3Ptr = 0;
         PartsLinkDataPtr = 0;
         ScreenType = 0;
         ReadTablePtr = 0;
         Dummy3 = 0;
         Dummy4 = 0;
         Dummy5 = 0;
         Blink = 0;
         ArrDummy1 = new Byte[2];
         BackLightColor = 1;
      }
   }
}
