/*
 * Holds the data shapes used when screen and device settings are serialized: picture metadata,
 * capacity limits, logging, alarm, print and file output, message, maintenance and data-log
 * channel settings. Most structs have a constructor taking a bool that is never read. Calling that
 * overload, rather than relying on default(T), is what sets the listed defaults and allocates the
 * fixed-length byte arrays and lists; default(T) leaves those references null. Where an array
 * carries a MarshalAs ByValArray size, the constructor allocates exactly that length, so the
 * marshalled layout stays fixed. STRING_SET is a class with copy semantics through its copy
 * constructor and Clone. STRINGS_LOGGING_SETTINGS and CHANNEL_DETAILS_SETTINGS are thin wrappers
 * around lists of STRING_SET and CHANNEL_DETAILS_DATALOG entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;
using WindOINV4.TagManager;
using WindOINV3.PictureManager;
using WindOINV3.FontManager;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Data;
using WindLDR.Globals;
using WindOINV3.Common;
namespace WindOINV3.Serialization
{
    /// <summary>
    /// Plain property bag for one picture; the empty constructor leaves both names null, every
    /// number zero and PictureDetails at its default value.
    /// </summary>
    public class PictureInfo
    {
        public string PictureName { get; set; }

        public string LibraryName { get; set; }

        public BITMAPDATA_HEADERRANGE_STRUCT PictureDetails { get; set; }

        public int PictureNo { get; set; }

        public byte StorageOption { get; set; }

        public uint TransparentColor { get; set; }

        public PictureInfo()
        {

        }

    }

    /// <summary>structure to store the Capacity Range.</summary>
    public struct CAPACITY_STRUCT
    {
        /// <summary>LKCapacity </summary>
        public short LKCapacity;

        /// <summary>LKRCapacity </summary>
        public short LKRCapacity;

        /// <summary>AlarmCapacity </summary>
        public short AlarmCapacity;

        /// <summary>LoggingCapacity </summary>
        public short LoggingCapacity;

        /// <summary>OperationCapacity </summary>
        public short OperationCapacity;

        /// <summary>Dummy </summary>
        public short Dummy;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public CAPACITY_STRUCT(bool test)
        {
            // The bool argument is ignored. Only this overload sets these values;
            // default(CAPACITY_STRUCT) leaves every capacity at zero. Four capacities share 1024
            // and LoggingCapacity gets its own value.
            LKCapacity = 1024;
            LKRCapacity = 1024;
            AlarmCapacity = 1024;
            LoggingCapacity = 8944;
            OperationCapacity = 1024;
            Dummy = 0;
        }
    }

    /// <summary>structure to store LOGGING DATA Range.</summary>
    public struct LOGGING_DATA_SETTING_RANGE_STRUCT
    {
        /// <summary>CurrentMode</summary>
        public byte CurrentMode;

        /// <summary>LoggingOption </summary>
        public byte LoggingOption;

        /// <summary>CurrentModeOperationLog</summary>
        public byte CurrentModeOperationLog;

        /// <summary>Dummy</summary>
        public byte Dummy;

        /// <summary>clearLogData</summary>
        public uint clearLogData;

        /// <summary>dummyClearLogData</summary>
        public byte[] dummyClearLogData;

        /// <summary>OsDefaultEncoding</summary>
        public Int16 OSDefaultEncoding;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public LOGGING_DATA_SETTING_RANGE_STRUCT(bool test)
        {
            // OSDefaultEncoding is the only field given a nonzero default. dummyClearLogData is
            // allocated here with 10 bytes, so a default-constructed instance holds null there
            // instead.
            LoggingOption = 0;
            CurrentMode = 0;
            CurrentModeOperationLog = 0;
            Dummy = 0;
            clearLogData = 0;
            OSDefaultEncoding = 0xff;
            dummyClearLogData = new byte[10];
        }
    }

    /// <summary>structure to store the TEXT Storage.</summary>
    public class STRING_SET
    {
        /// <summary>Size of Total string</summary>
        public byte m_bySizeOfString;

        /// <summary>Data type to store</summary>
        public byte m_byDataType;

        /// <summary>Number Of Digits</summary>
        public byte digits;

        /// <summary>Option</summary>
        public byte options;

        /// <summary>Number Of Floating Digits</summary>
        public byte floatingDigits;

        /// <summary>Floating Symbol</summary>
        public byte floatingSymbol;

        /// <summary> Index Of the TEXT in the TEXTList</summary>
        public short m_nTextID;

        /// <summary>string to store the value in the string db</summary>
        public string m_sString;

        /// <summary> SizeOfString </summary>
        public byte SizeOfString
        {
            // The properties below are direct pass-throughs to the public fields, so writing
            // either the field or the property changes the same value.
            get { return m_bySizeOfString; }
            set { m_bySizeOfString = value; }
        }

        /// <summary> DataType </summary>
        public byte DataType
        {
            get { return m_byDataType; }
            set { m_byDataType = value; }
        }

        /// <summary> Digits </summary>
        public byte Digits
        {
            get { return digits; }
            set { digits = value; }
        }

        /// <summary> Options </summary>
        public byte Options
        {
            get { return options; }
            set { options = value; }
        }

        /// <summary> FloatingDigits </summary>
        public byte FloatingDigits
        {
            get { return floatingDigits; }
            set { floatingDigits = value; }
        }

        /// <summary> FloatingSymbol </summary>
        public byte FloatingSymbol
        {
            get { return floatingSymbol; }
            set { floatingSymbol = value; }
        }

        /// <summary> TextID </summary>
        public short TextID
        {
            get { return m_nTextID; }
            set { m_nTextID = value; }
        }

        /// <summary> String </summary>
        public string String
        {
            get { return m_sString; }
            set { m_sString = value; }
        }

        /// <summary>
        /// Starts with a size byte of 4 and every other numeric field zero. The string starts empty
        /// rather than null.
        /// </summary>
        public STRING_SET()
        {
            m_bySizeOfString = 0x04;
            m_byDataType = 0x00;
            digits = 0x00;
            options = 0x00;
            floatingDigits = 0x00;
            floatingSymbol = 0x00;
            m_nTextID = 0;
            m_sString = string.Empty;
        }

        /// <summary>
        /// Copies every field one for one. Since all fields are bytes, a short and an immutable
        /// string, the new object shares no mutable state with the source.
        /// </summary>
        public STRING_SET(STRING_SET a_StringSetStruct)
        {
            m_bySizeOfString = a_StringSetStruct.m_bySizeOfString;
            m_byDataType = a_StringSetStruct.m_byDataType;
            digits = a_StringSetStruct.digits;
            options = a_StringSetStruct.options;
            floatingDigits = a_StringSetStruct.floatingDigits;
            floatingSymbol = a_StringSetStruct.floatingSymbol;
            m_nTextID = a_StringSetStruct.m_nTextID;
            m_sString = a_StringSetStruct.m_sString;
        }

        /// <summary>
        /// Returns object, so callers must cast the result back to STRING_SET; it is equivalent to
        /// calling the copy constructor.
        /// </summary>
        public object Clone()
        {
            return new STRING_SET(this);
        }

        /// <summary>
        /// Static, so it reports one fixed serialized size for every instance; the length of
        /// m_sString has no effect on the value returned.
        /// </summary>
        public static uint GetSize()
        {
            // The Structure STRING_SET has only three filed to be serialized.
            // So, hard coding's clarity will not be lost here. The hard coding
            // was required to give the size of this structure.
            return 12;
        }
    }

    #region Channel Details Public structures

    /// <summary>
    /// Only the bool constructor sets NoOfData to 2; default(CHANNELDATA_HEADER_STRUCT) gives 0.
    /// </summary>
    public struct CHANNELDATA_HEADER_STRUCT
    {
        public byte DevLogging;

        /// <summary>
        /// Dummy
        /// </summary>
        public byte Dummy;

        public short NoOfData;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public CHANNELDATA_HEADER_STRUCT(bool test)
        {
            DevLogging = 0;
            Dummy = 0;
            NoOfData = 0x02;
        }
    }

    #endregion

    #region Alarm Logging Settings structures

    /// <summary>
    /// The constructor sets StorageMethodOrAlarmScreen to 2, PopupScreenNo to 1 and
    /// MonitoringPeriod to 20. The coordinates and the remaining bytes start at zero.
    /// </summary>
    public struct ALARMCONFIGURERANGE1_STRUCT
    {
        public byte BlockNoOfAlarmLog;

        public byte StorageMethodOrAlarmScreen;

        public short PopupScreenNo;

        public short CordinateX;

        public short CordinateY;

        public byte TextBrowserSetting;

        public byte BlinkBacklight;

        public short MonitoringPeriod;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public ALARMCONFIGURERANGE1_STRUCT(bool test)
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
    /// BuzzerOption starts at 1 and BuzzerFlashingLevel at 2. The rest are zero, including the two
    /// reserved bytes that match the ByValArray size.
    /// </summary>
    public struct ALARMCONFIGURERANGE2_STRUCT
    {
        public byte BuzzerOption;

        public byte HistMode2;

        public byte RefScreenType;

        public byte CurrentMode;

        public byte BuzzerFlashing;

        public byte BuzzerFlashingLevel;

        /// <summary>
        /// The constructor allocates exactly two bytes to match SizeConst;
        /// default(ALARMCONFIGURERANGE2_STRUCT) leaves this null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public ALARMCONFIGURERANGE2_STRUCT(bool test)
        {
            BuzzerOption = 0x01;
            HistMode2 = 0x00;
            RefScreenType = 0;
            CurrentMode = 0;
            BuzzerFlashing = 0;
            BuzzerFlashingLevel = 2;
            Dummy = new byte[2];
            for (int nIndex = 0; nIndex < Dummy.Length; nIndex++)
            {
                Dummy[nIndex] = 0;
            }
        }
    }

    /// <summary>
    /// The leading fields mirror CHANNELDATA_STRUCT2: a size word, three trigger bytes, a
    /// three-byte reserved array and two file-number limits. Both constructors write 36 into the
    /// size.
    /// </summary>
    public struct ALARMCONFIGURERANGE3_STRUCT
    {

        public uint Size;                                    // 4 Bytes fixed. DO NOT CHANGE IT.

        public byte Outputform;

        public byte Additiontrigger;

        public byte Addtionaltrigger2;

        ///<summary>0:Off 1:On Reserved:3</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;

        /// <summary>
        /// Only this struct places PrintItem and PrintOption between the reserved bytes and the
        /// limits, where CHANNELDATA_STRUCT2 has a single Int16 reserved field.
        /// </summary>
        public byte PrintItem;

        /// <summary>
        /// ONLY FOR PRINTER
        /// </summary>
        public byte PrintOption;

        public short LimitationOfFileNumberBatch;
        public short LimitaionOfFileNumberRealTime;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public ALARMCONFIGURERANGE3_STRUCT(bool test)
        {
            Size = 36;
            Outputform = 0x00;
            Additiontrigger = 0x00;
            Addtionaltrigger2 = 0x00;
            Dummy = new byte[3];
            for (int nIndex = 0; nIndex < Dummy.Length; nIndex++)
            {
                Dummy[nIndex] = 0x00;
            }
            // Apart from Size, PrintItem is the only field the constructor sets away from zero.
            PrintItem = 0x3B;

            PrintOption = 0x00; //Bit 0 to 2 for page eject - no page eject
            LimitationOfFileNumberBatch = 0;
            LimitaionOfFileNumberRealTime = 0;

        }
    }

    //Print Structure
    public struct PRINTORCFDATA_STRUCT
    {
        /// <summary>
        /// The bool constructor gives both names as empty strings; default(PRINTORCFDATA_STRUCT)
        /// leaves them null and both sizes zero.
        /// </summary>
        public Int16 BatchFileSize;
        public Int16 RealTimeFileSize;
        public string BatchFileName;
        public string RealTimeFileName;
        public PRINTORCFDATA_STRUCT(bool test)
        {
            BatchFileSize = 0;
            RealTimeFileSize = 0;
            BatchFileName = "";
            RealTimeFileName = "";
        }
    }

    /// <summary>
    /// Batch and real-time halves mirror each other: a use-device flag, a date-time setting byte,
    /// two reserved bytes, and the device that supplies the file name.
    /// </summary>
    public struct PRINTORCFDATA_STRUCT1
    {
        public byte UseFileNameDeviceBatchFlag;
        public byte AddDateTimeSettingBatch;
        public byte[] dummy;
        public DEVICE_STRUCT FileNameDeviceBatch;
        public byte UseFileNameDeviceRealTimeFlag;
        public byte AddDateTimeSettingRealTime;
        public byte[] dummy1;
        public DEVICE_STRUCT FileNameDeviceRealTime;
        /// <summary>
        /// The constructor fills both reserved arrays with two zero bytes and assigns a fresh
        /// DEVICE_STRUCT to each file-name device.
        /// </summary>
        public PRINTORCFDATA_STRUCT1(bool test)
        {
            UseFileNameDeviceBatchFlag = 0;
            AddDateTimeSettingBatch = 0;
            dummy = new byte[2];
            dummy[0] = 0;
            dummy[1] = 0;
            FileNameDeviceBatch = new DEVICE_STRUCT();
            UseFileNameDeviceRealTimeFlag = 0;
            AddDateTimeSettingRealTime = 0;
            dummy1 = new byte[2];
            dummy1[0] = 0;
            dummy1[1] = 0;
            FileNameDeviceRealTime = new DEVICE_STRUCT();
        }
    }
    /// <summary>
    /// Message complete settings
    /// </summary>
    public struct MESSAGEDATA_STRUCT
    {
        /// <summary>
        /// Message No
        /// </summary>
        public short MessageNo;

        /// <summary>
        /// Detail No
        /// </summary>
        public short DetailNo;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public MESSAGEDATA_STRUCT(bool test)
        {
            MessageNo = 0x0000;
            DetailNo = 0x0000;
        }
    }

    /// <summary>
    /// Every level byte starts at 1 while every other field starts at zero.
    /// </summary>
    public struct ALARMDATA_STRUCT
    {
        /// <summary>
        /// Whether it is to be shown or not
        /// </summary>
        public short Enable;

        /// <summary>
        /// State(Inactive/Active/Acknowledged/Remove)
        /// </summary>
        public short State;


        /// <summary>
        /// RegisterLogData
        /// </summary>
        public byte RegisterLogData;
        //Dummy
        public byte Dummy;

        /// <summary>
        /// Lock indicates that alarm read/write is restricted in the actual device
        /// </summary>
        public short Lock;

        /// <summary>
        /// The constructor allocates all 16 entries to match SizeConst, so code indexing Level
        /// needs an instance built through that constructor.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Level;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public ALARMDATA_STRUCT(bool test)
        {
            Enable = 0x0000;
            State = 0x0000;
            RegisterLogData = 0;
            Dummy = 0;
            Lock = 0;
            Level = new byte[16];
            for (int nIndex = 0; nIndex < Level.Length; nIndex++)
            {
                Level[nIndex] = 0x01;
            }
        }
    };
    #endregion

    #region Maintenance Data Settings structures

    /// <summary>
    /// The constructor sets every field to zero, the same values
    /// default(MAINTENANCE_CONFIGURE_STRUCT) gives.
    /// </summary>
    public struct MAINTENANCE_CONFIGURE_STRUCT
    {
        public Int16 NumberOfSettings;

        public byte CurrentMode;

        public byte Dummy;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public MAINTENANCE_CONFIGURE_STRUCT(bool test)
        {
            NumberOfSettings = 0x00;
            CurrentMode = 0x00;
            Dummy = 0x00;
        }
    }

    #endregion

    #region Channel Details Settings structrure
    /// <summary>
    /// Every field is numeric and set to zero, so the bool constructor and
    /// default(CHANNELDATA_STRUCT1) produce identical values.
    /// </summary>
    public struct CHANNELDATA_STRUCT1
    {
        public Int16 option;

        public Int16 dummy;

        public Int16 noticePercentage;

        public UInt16 noticePercentage2;

        public UInt32 informationLogging;

        public UInt32 samplingMethod;

        /// <summary>
        /// Initialises variable
        /// </summary>
        public CHANNELDATA_STRUCT1(bool test)
        {
            option = 0;
            dummy = 0;
            noticePercentage = 0;
            noticePercentage2 = 0;
            informationLogging = 0;
            samplingMethod = 0;
        }
    }

    /// <summary>
    /// Unlike ALARMCONFIGURERANGE3_STRUCT, this has no print fields; an Int16 reserved field sits
    /// before the two file-number limits.
    /// </summary>
    public struct CHANNELDATA_STRUCT2
    {
        public uint size;
        public byte outputform;
        public byte additiontrigger;
        public byte additiontrigger2;
        /// <summary>
        /// 0:Off 1:On Reserved:3
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] dummy2;
        public Int16 dummy;
        public Int16 LimitationOfFileNumberBatch;
        public Int16 LimitaionOfFileNumberRealTime;
        public CHANNELDATA_STRUCT2(bool test)
        {
            size = 36;
            outputform = 0x00;
            additiontrigger = 0x00;
            additiontrigger2 = 0x00;
            // Allocated at the ByValArray length of 3 so the marshalled reserved block keeps its
            // size.
            dummy2 = new byte[3];
            for (int index = 0; index < dummy2.Length; index++)
            {
                dummy2[index] = 0x00;
            }
            dummy = 0;
            LimitationOfFileNumberBatch = 0;
            LimitaionOfFileNumberRealTime = 0;
        }
    }

    #region Device data size String

    /// <summary>
    /// The one meaningful byte is followed by three padding bytes, so the sequential layout of four
    /// byte fields spans four bytes.
    /// </summary>
    public struct DEVICEDATASIZE_STRUCT
    {
        public byte deviceDataSize;
        public byte dummy1;//padding
        public byte dummy2;//padding
        public byte dummy3;//padding
        public DEVICEDATASIZE_STRUCT(bool test)
        {
            deviceDataSize = 0;
            dummy1 = 0;
            dummy2 = 0;
            dummy3 = 0;
        }
    }

    #endregion

    /// <summary>
    /// copyStartingPoint and copyDataSetting default to 1; the other two settings default to 0.
    /// </summary>
    public struct COPY_DETAILS_STRUCT
    {
        public byte copySetting;
        public byte copyOptionsSetting;
        public byte copyStartingPoint;
        public byte copyDataSetting;
        public COPY_DETAILS_STRUCT(bool test)
        {
            copySetting = 0;
            copyOptionsSetting = 0;
            copyStartingPoint = 0x01;
            copyDataSetting = 0x01;
        }
    }

    /// <summary>
    /// Convert.ToByte('\0') yields 0, so both reserved arrays are zero-filled at their SizeConst
    /// lengths of 16 and 3.
    /// </summary>
    public struct CHANNEL_NAME_STRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] dummy1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] dummy2;
        public byte sizeOfChannelName;
        public string channelName;
        public CHANNEL_NAME_STRUCT(bool test)
        {
            dummy1 = new byte[16];
            for (int index = 0; index < dummy1.Length; index++)
                dummy1[index] = System.Convert.ToByte('\0');
            dummy2 = new byte[3];
            for (int index = 0; index < dummy2.Length; index++)
                dummy2[index] = System.Convert.ToByte('\0');
            // The name starts empty while its size byte is 4, the same starting size STRING_SET
            // uses.
            sizeOfChannelName = 4;
            channelName = System.String.Empty;
        }
    }

    /// <summary>
    /// All datalog serialization strings under Target setup are stored below.
    /// </summary>
    public struct STRINGS_LOGGING_SETTINGS
    {
        /// <summary>
        /// The list exists only when built through the bool constructor; in
        /// default(STRINGS_LOGGING_SETTINGS) it is null, and calling Add on it throws
        /// NullReferenceException. Copying this struct copies the list reference, so all copies add
        /// to the same list.
        /// </summary>
        public List<STRING_SET> m_arrStringSet;

        public STRINGS_LOGGING_SETTINGS(bool test)
        {
            m_arrStringSet = new List<STRING_SET>();
        }
    }

    /// <summary>
    /// All datalog serialization Channel details are stored below.
    /// </summary>
    public struct CHANNEL_DETAILS_SETTINGS
    {
        /// <summary>
        /// The same null and shared-reference rules apply here. A default instance has no list, and
        /// copies of the struct all point at one list.
        /// </summary>
        public List<CHANNEL_DETAILS_DATALOG> channelDetailForDatalogArray;

        public CHANNEL_DETAILS_SETTINGS(bool test)
        {
            channelDetailForDatalogArray = new List<CHANNEL_DETAILS_DATALOG>();
        }
    }

    /// <summary>
    /// One data-log channel entry, made up of a starting device address, a word count and two
    /// reserved bytes.
    /// </summary>
    public struct CHANNEL_DETAILS_DATALOG
    {
        public DEVICE_STRUCT topDeviceAddress;
        public Int16 numberOfWords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        public CHANNEL_DETAILS_DATALOG(bool dummy)
        {
            topDeviceAddress = new DEVICE_STRUCT();
            // After the device is constructed, Bit is overwritten with 255; every other part of
            // the entry starts at zero.
            topDeviceAddress.Bit = 255;
            numberOfWords = 0;
            Dummy = new byte[2];
            for (int index = 0; index < Dummy.Length; index++)
            {
                Dummy[index] = System.Convert.ToByte('\0');
            }
        }
    }
    #endregion
    /// <summary>
    /// Unlike the other types, this has no access modifier, so it is internal to its assembly. It
    /// groups a current-value device, three report devices and three threshold value-or-device
    /// slots, one of each per level 1 to 3.
    /// </summary>
    struct PREVENTIVE_MAINTENANCE_STRUCT
    {
        public byte m_bySettingFlag;
        public byte m_byOption;
        public byte m_byDataType;
        public byte m_byUseLevel;
        public DEVICE_STRUCT m_CurrentValueDeviceStruct;
        public DEVICE_STRUCT m_ReportDeviceLV1DeviceStruct;
        public DEVICE_STRUCT m_ReportDeviceLV2DeviceStruct;
        public DEVICE_STRUCT m_ReportDeviceLV3DeviceStruct;

        public DEVICE_STRUCT m_ThresholdValueOrDeviceLV1DeviceStruct;
        public DEVICE_STRUCT m_ThresholdValueOrDeviceLV2DeviceStruct;
        public DEVICE_STRUCT m_ThresholdValueOrDeviceLV3DeviceStruct;
        public PREVENTIVE_MAINTENANCE_STRUCT(bool test)
        {
            m_bySettingFlag = 0;
            m_byOption = 0;
            // The data type and use-level bytes start at 1. The flag and option bytes start at 0,
            // and each of the seven device slots gets a new DEVICE_STRUCT.
            m_byDataType = 0x01;
            m_byUseLevel = 0x01;
            m_CurrentValueDeviceStruct = new DEVICE_STRUCT();
            m_ReportDeviceLV1DeviceStruct = new DEVICE_STRUCT();
            m_ReportDeviceLV2DeviceStruct = new DEVICE_STRUCT();
            m_ReportDeviceLV3DeviceStruct = new DEVICE_STRUCT();
            m_ThresholdValueOrDeviceLV1DeviceStruct = new DEVICE_STRUCT();
            m_ThresholdValueOrDeviceLV2DeviceStruct = new DEVICE_STRUCT();
            m_ThresholdValueOrDeviceLV3DeviceStruct = new DEVICE_STRUCT();

        }

    }
}
