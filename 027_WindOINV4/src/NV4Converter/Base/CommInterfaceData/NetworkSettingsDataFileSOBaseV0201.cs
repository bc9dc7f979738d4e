using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Serialization;
using TRIGGER_INFO = WindOINV4.VersionUpBase.Structures.TRIGGER_INFO;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.Base.CommInterfaceData
{
    /// <summary>
    /// Derived class of NetworkSettingsDataFileSOBaseV0113
    /// </summary>
    public class NetworkSettingsDataFileSOBaseV0201 : NetworkSettingsDataFileSOBaseV0113
    {
        #region Structure collection for 201 (WV-B only)

        #region HEADERRANGE_STRUCT_V0201

        /// <summary>
        /// Offset information for each function.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct HEADERRANGE_STRUCT_V0201
        {
            /// <summary>
            /// FTP server function setting range pointer.
            /// </summary>
            public uint FTPServerFunctionRangePointer;

            /// <summary>
            /// FTP client function setting range pointer.
            /// </summary>
            public uint FTPClientFunctionRangePointer;

            /// <summary>
            /// E-mail table region pointer.
            /// </summary>
            public uint EmailTableRangePointer;

            /// <summary>
            /// Web server function setting range pointer.
            /// </summary>
            public uint WebServerFunctionRangePointer;

            /// <summary>
            /// BACNet function setting range pointer.
            /// </summary>
            public uint BACnetFunctionRangePointer;

            /// <summary>
            /// CLOCK FUCTION SETTING POINTER
            /// </summary>
            public uint InternalClockRangePointer;

            /// <summary>
            /// SOCIAL MEDIA FUNCTION SETTING POINTER for 0x0201 or later
            /// </summary>
            public uint SocialMediaFunctionRangePointer;

            /// <summary>
            /// Dummy.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] dummyArray1;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dummy">VALUE</param>
            public HEADERRANGE_STRUCT_V0201(bool dummy)
            {
                // 32 is the byte size of this header (seven 4-byte pointers plus 4 dummy bytes),
                // so the FTP server section starts directly after it.
                this.FTPServerFunctionRangePointer = 32;
                this.FTPClientFunctionRangePointer = 0;
                this.EmailTableRangePointer = 0;
                this.WebServerFunctionRangePointer = 0;
                this.BACnetFunctionRangePointer = 0;
                this.InternalClockRangePointer = 0;
                this.SocialMediaFunctionRangePointer = 0;
                // The marshalled layout fixes this array at 4 bytes, so it is sized to match.
                this.dummyArray1 = new byte[4];

                for (int i = 0; i < dummyArray1.Length; i++)
                {
                    this.dummyArray1[i] = Convert.ToByte('\0');
                }
            }

        }

        #endregion

        #region INTERNALCLOCK

        /// <summary>
        /// Internal Clock setting data area
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct InternalClock_DATARANGE_STRUCT
        {
            /// <summary>
            /// Clock setting option
            /// </summary>
            public byte ClockOptions;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DummyArray;

            /// <summary>
            /// SNTP host name
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
            public byte[] SNTPHostName;

            /// <summary>
            /// IP Address of SNTP server.
            /// </summary>
            public uint IPAddress;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DummyArray2;

            /// <summary>
            /// time acquisition cycle
            /// </summary>
            public byte Cycle;

            /// <summary>
            /// Time difference ID
            /// </summary>
            public byte TimeZoneID;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dummy">Dummy parameter is required because that there are no default constructor.</param>
            public InternalClock_DATARANGE_STRUCT(bool dummy)
            {
                // The reserved and host-name arrays must have exactly their marshalled lengths,
                // because ReadDataForInternalClock reads as many bytes as each array already
                // holds.
                this.ClockOptions = 0;
                this.DummyArray = new byte[3];
                for (int i = 0; i < this.DummyArray.Length; i++)
                { this.DummyArray[i] = 0; }
                this.SNTPHostName = new byte[44];
                for (int i = 0; i < this.SNTPHostName.Length; i++)
                { this.SNTPHostName[i] = 0; }
                this.IPAddress = 0;
                this.DummyArray2 = new byte[2];
                for (int i = 0; i < this.DummyArray2.Length; i++)
                { this.DummyArray2[i] = 0; }
                // Default cycle and time-zone values for a new clock section.
                this.Cycle = 4;
                this.TimeZoneID = 45;
            }
        }

        #endregion

        #region SOCIALMEDIALINK

        #region SOCIAL_MEDIA_LINK_TABLE_RANGE

        /// <summary>
        /// SOCIAL_MEDIA_LINK_TABLE_RANGE
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct SOCIAL_MEDIA_LINK_TABLE_RANGE
        {
            /// <summary>
            /// Pointer to ACCOUNT pointer table
            /// </summary>
            public uint AccountTablePointer;

            /// <summary>
            /// Pointer to message list table
            /// </summary>
            public uint MessageListRangePointer;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="test">Dummy </param>
            public SOCIAL_MEDIA_LINK_TABLE_RANGE(bool test)
            {
                // 8 is the size of this struct's two uint pointers, so the account table starts
                // right after it.
                this.AccountTablePointer = 8;
                this.MessageListRangePointer = 0;
            }
        }

        #endregion

        #region SNS_ACCOUNT_TABLE

        /// <summary>
        /// SNS_ACCOUNT_TABLE
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct SNS_ACCOUNT_TABLE
        {
            /// <summary>
            /// Number of account
            /// </summary>
            public ushort AccountsQuantity;


            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy;

            /// <summary>
            /// List of account offsets
            /// </summary>
            public List<uint> AccountNoOffset;

            /// <summary>
            /// Account data list
            /// </summary>
            public List<SNS_ACCOUNT_DATA> AccountNoData;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="test">Dummy</param>
            public SNS_ACCOUNT_TABLE(bool test)
            {
                // GetSize counts offsets from AccountsQuantity, not from the list, so the quantity
                // must be kept equal to the number of entries in AccountNoOffset and
                // AccountNoData.
                this.AccountsQuantity = 0;
                // Read and save both use this array's length, so it must stay at 2 bytes.
                this.Dummy = new byte[2];

                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = Convert.ToByte('\0');
                }

                // Read appends to these lists without clearing them, so each table instance is
                // meant to be filled only once.
                this.AccountNoOffset = new List<uint>();
                this.AccountNoData = new List<SNS_ACCOUNT_DATA>();
            }

            /// <summary>
            /// Get the data size of the SNS account table
            /// </summary>
            /// <returns>SNS account table size</returns>
            public int GetSize()
            {
                // Only the fixed head and the offset table are counted here. The account records
                // are added separately in SetDataForSocialMediaFunction. Example: 2 accounts give
                // 4 + 2 * 4 = 12 bytes.
                int size = 4; // AccountsQuantity(2)+Dummy(2)
                // AccountsQuantity is a ushort, so the product cannot overflow an int.
                size += (4 * this.AccountsQuantity); // Offset for each account
                return size;
            }

        }

        #endregion

        #region SNS_ACCOUNT_DATA

        /// <summary>
        /// SNS_ACCOUNT_DATA
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct SNS_ACCOUNT_DATA
        {
            /// <summary>
            /// SNS type ID: 1:Twitter,1 through,127 is new account settings.
            /// 128 and later 128 are reserved for each SNS.
            /// </summary>
            public byte SNSType;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Dummy;

            /// <summary>
            /// Account name length. 0-60
            /// </summary>
            public uint AccountNameLength;

            /// <summary>
            /// Account name
            /// </summary>
            public string AccountNameText;

            /// <summary>
            /// Comment length. 0-540 
            /// </summary>
            public uint CommentLength;

            /// <summary>
            /// Comment
            /// </summary>
            public string CommentText;

            /// <summary>
            /// Access Token length: 0-128
            /// </summary>
            public uint AccessTokenLength;

            /// <summary>
            /// Access Token name
            /// </summary>
            public string AccessTokenText;

            /// <summary>
            /// Access Token secret length 0-128 
            /// </summary>
            public uint AccessTokenSecretLength;

            /// <summary>
            /// Access Token secret name
            /// </summary>
            public string AccessTokenSecretText;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="test">dummy</param>
            public SNS_ACCOUNT_DATA(bool test)
            {
                // Default SNS type for a new account record.
                this.SNSType = 1; // 1: Twitter is set as fixed account
                // Read uses this array's length to decide how many reserved bytes to consume.
                this.Dummy = new byte[3];

                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = Convert.ToByte('\0');
                }

                // The length fields are stored next to the text and are not derived from it.
                // GetSize adds these stored values, so they must match the bytes the text takes in
                // the file.
                this.AccountNameLength = 0;
                this.AccountNameText = string.Empty;
                this.CommentLength = 0;
                this.CommentText = string.Empty;
                this.AccessTokenLength = 0;
                this.AccessTokenText = string.Empty;
                this.AccessTokenSecretLength = 0;
                this.AccessTokenSecretText = string.Empty;
            }

            /// <summary>
            /// Get the data size of the SNS account data
            /// </summary>
            /// <returns>SNS account data size</returns>
            public uint GetSize()
            {
                // Example: a 10-byte name with an empty comment and empty tokens gives 8 + 10 + 4
                // + 0 + 4 + 0 + 4 + 0 = 30 bytes.
                uint size = 8; // SNSType(1)+Dummy[3] (3) + NameLength(4)

                size += AccountNameLength;

                size += 4; // CommentLength (4 bytes)

                size += CommentLength;

                size += 4; // AccessTokenLength (4 bytes)

                size += AccessTokenLength;

                size += 4; // AccessTokenSecretLength (4 bytes)

                size += AccessTokenSecretLength;

                return size;
            }

        }

        #endregion

        #region MESSAGE_LIST_RANGE

        /// <summary>
        /// MESSAGE_LIST_RANGE
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct MESSAGE_LIST_RANGE
        {
            /// <summary>
            /// Number of Messages
            /// </summary>
            public ushort MessagesQuantity;


            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy;

            /// <summary>
            /// List of message offset
            /// </summary>
            public List<uint> MessageDataOffset;

            /// <summary>
            /// Message data List
            /// </summary>
            public List<MESSAGE_DATA_RANGE> MessageDataRange;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="test">Dummy</param>
            public MESSAGE_LIST_RANGE(bool test)
            {
                // As with the account table, the quantity must equal the number of offsets and
                // message records, because read loops on it.
                this.MessagesQuantity = 0;
                // Read and save use this array's length, so it must stay at 2 bytes.
                this.Dummy = new byte[2];

                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = Convert.ToByte('\0');
                }

                this.MessageDataOffset = new List<uint>();
                this.MessageDataRange = new List<MESSAGE_DATA_RANGE>();
            }

        }

        #endregion

        #region MESSAGE_DATA_RANGE

        /// <summary>
        /// MESSAGE_DATA_RANGE
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct MESSAGE_DATA_RANGE
        {

            /// <summary>
            /// Message No
            /// </summary>
            public ushort MessageNo;

            /// <summary>
            /// SocialMediaLinkFunctionType
            /// 0:Not linked, 1:Twitter, 2 and later are SNS identification IDs.
            /// </summary>
            public byte SocialMediaLinkFunction;

            /// <summary>
            /// SocialMediaLink option flags (Currently fixed to 0. bit0: 0: account selection,1: Account ID setting)
            /// </summary>
            public byte SocialMediaLinkOptionFlag;

            /// <summary>
            /// Character code of message(0:ASCII code 1:Shift_JIS 2:JIS 3:NLL 4:UFT-8)
            /// </summary>
            public byte CharacterCodeMessage;

            /// <summary>
            /// Character code of element(0: Shift_JIS 1:JIS 2:NLL 3:UFT-8)
            /// </summary>
            public byte CharacterCodeEncode;

            /// <summary>
            /// Character code of device value (0:ASCII 1:Table(fixed 1 character as SJIS corresponding to value)
            /// </summary>
            public byte CharacterCodeDevice;

            /// <summary>
            /// Dummy
            /// </summary>
            public byte Dummy1;

            /// <summary>
            /// File attachment option
            /// 0: No file attached
            /// 1: Use file attachment
            /// &gt;1: reserved
            /// </summary>
            public byte AttchedFileOption;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Dummy2;

            /// <summary>
            /// Report device address
            /// </summary>
            public DEVICE_STRUCT UseReportDeviceAddress;

            /// <summary>
            /// Trigger condition information
            /// </summary>
            public TRIGGER_INFO TriggerInfo;

            /// <summary>
            /// Account table no.
            /// </summary>
            public ushort AccountNo;

            /// <summary>
            /// Dummyt
            /// </summary>
            public ushort Dummy3;

            /// <summary>
            /// Number of element data blocks
            /// </summary>
            public uint DatablocksQuantity;

            /// <summary>
            /// Element data block list
            /// </summary>
            public List<MESSAGE_DATA_BLOCK> MessageDataBlock;

            /// <summary>
            /// trigger condition object
            /// </summary>
            public TriggerConditionManagerSO TriggerObjectSO;

            #region Constructor

            /// <summary>
            /// Initializing method
            /// </summary>
            /// <param name="test">dummy</param>
            public MESSAGE_DATA_RANGE(bool test)
            {
                // Default values
                this.MessageNo = 0;

                // These are defaults for a new message. Read overwrites every field from the file.
                this.SocialMediaLinkFunction = 1;

                this.SocialMediaLinkOptionFlag = 0;

                this.CharacterCodeMessage = 4;

                this.CharacterCodeEncode = 0;

                this.CharacterCodeDevice = 1;

                this.Dummy1 = 0;

                this.AttchedFileOption = 0;

                // This array's length controls how many reserved bytes are read, so it must stay
                // at 3.
                this.Dummy2 = new byte[3];

                for (int i = 0; i < this.Dummy2.Length; i++)
                {
                    this.Dummy2[i] = Convert.ToByte('\0');
                }

                this.UseReportDeviceAddress = new DEVICE_STRUCT(true);

                this.TriggerInfo = new TRIGGER_INFO(true);

                this.AccountNo = 0;

                this.Dummy3 = 0;

                // DatablocksQuantity is written on its own, separately from the list, so it must
                // equal MessageDataBlock.Count for a saved file to be read back correctly.
                this.DatablocksQuantity = 0;

                this.MessageDataBlock = new List<MESSAGE_DATA_BLOCK>();

                // The trigger manager reads and writes its own variable-length data between
                // TriggerInfo and AccountNo.
                this.TriggerObjectSO = new TriggerConditionManagerSO();
            }

            #endregion

        }

        #endregion

        #region MESSAGE_DATA_BLOCK

        /// <summary>
        /// MESSAGE_DATA_BLOCK
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct MESSAGE_DATA_BLOCK
        {

            /// <summary>
            /// Element data block type
            ///0:Character string ,1:VAL
            /// </summary>
            public byte DataType;

            /// <summary>
            /// Reserved Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DataBlockDummy;

            /// <summary>
            /// Character string
            /// </summary>
            public string DataBlockString;

            /// <summary>
            /// Device information data block
            /// </summary>
            public MESSAGE_DATA_DEVICE DataBlockDevice;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="test">Dummy</param>
            public MESSAGE_DATA_BLOCK(bool test)
            {
                // Default
                this.DataType = 2;
                // The block type 2 set just above takes the device branch on both read and save.
                // Only type 1 is handled as a string.
                this.DataBlockDummy = new byte[3];

                for (int i = 0; i < this.DataBlockDummy.Length; i++)
                {
                    this.DataBlockDummy[i] = Convert.ToByte('\0');
                }

                this.DataBlockString = string.Empty;

                // The device part is always initialised, even for string blocks, so it is never
                // left without arrays when it is saved.
                this.DataBlockDevice = new MESSAGE_DATA_DEVICE(true);
            }

        }

        #endregion

        #region MESSAGE_DATA_DEVICE

        /// <summary>
        /// MESSAGE_DATA_DEVICE
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct MESSAGE_DATA_DEVICE
        {
            /// <summary>
            /// Device address
            /// </summary>
            public DEVICE_STRUCT DeviceAddress;

            /// <summary>
            /// Display method
            /// 0: 10 binary
            /// 1: 8 binary
            /// 2: 16 binary
            /// 3: 2 binary
            /// 4,5: reserved
            /// 6: Exponential representation
            /// </summary>
            public byte DisplayType;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Dummy;

            /// <summary>
            /// Data type of reference register
            /// 0:word,1:double_word,2:long,3:long long,4:float,5:double
            /// </summary>
            public byte DataType;

            /// <summary>
            /// Digits 0-20
            /// </summary>
            public byte Digits;

            /// <summary>
            /// Number of decimal place 0-20
            /// </summary>
            public byte FloatingPointFlag;

            /// <summary>
            /// Decimal places 0-15
            /// </summary>
            public byte FloatingDigits;

            /// <summary>
            /// Number of device Word 1-64
            /// </summary>
            public ushort Words;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy2;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="test">Dummy</param>
            public MESSAGE_DATA_DEVICE(bool test)
            {
                // Default device element: word data with 5 digits and 64 words.
                this.DeviceAddress = new DEVICE_STRUCT(true);
                this.DisplayType = 0;
                // Read sizes its reads from these arrays, so they must keep the lengths 3 and 2.
                this.Dummy = new byte[3];
                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = Convert.ToByte('\0');
                }
                this.DataType = 0;
                this.Digits = 5;
                this.FloatingPointFlag = 0;
                this.FloatingDigits = 1;
                this.Words = 64;
                this.Dummy2 = new byte[2];
                for (int i = 0; i < this.Dummy2.Length; i++)
                {
                    this.Dummy2[i] = Convert.ToByte('\0');
                }
            }

        }

        #endregion

        #endregion

        #endregion

        #region Datatype for 201

        /// <summary>
        /// Header range setting data
        /// </summary>
        protected HEADERRANGE_STRUCT_V0201 newheaderRangV0201;

        /// <summary>
        /// InternalClock_DATARANGE_STRUCT
        /// </summary>
        protected InternalClock_DATARANGE_STRUCT internalClockDataRangeStruct;

        /// <summary>
        /// SOCIAL_MEDIA_LINK_TABLE_RANGE
        /// </summary>
        protected SOCIAL_MEDIA_LINK_TABLE_RANGE socialMediaLinkStruct;

        /// <summary>
        /// SNS_ACCOUNT_TABLE
        /// </summary>
        protected SNS_ACCOUNT_TABLE accountTableStruct;

        /// <summary>
        /// SNS_MESSAGES_TABLE
        /// </summary>
        protected MESSAGE_LIST_RANGE messageListRange;

        #endregion

        #region Method for 201

        /// <summary>
        /// Default constructor
        /// </summary>
        public NetworkSettingsDataFileSOBaseV0201()
        {
            // Every section gets its default values and arrays here, because the read methods size
            // their byte reads from those arrays.
            this.newheaderRangV0201 = new HEADERRANGE_STRUCT_V0201(true);
            this.internalClockDataRangeStruct = new InternalClock_DATARANGE_STRUCT(true);
            this.socialMediaLinkStruct = new SOCIAL_MEDIA_LINK_TABLE_RANGE(true);
            this.accountTableStruct = new SNS_ACCOUNT_TABLE(true);
            this.messageListRange = new MESSAGE_LIST_RANGE(true);
            // Records the serialization version that is current at the time of construction.
            this.oldVersion = SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// Write header
        /// </summary>
        /// <param name="bw">BinaryWriterEx</param>
        protected override void WriteHeader(BinaryWriterEx bw)
        {
            // The field order must match ReadHeader exactly. Seven pointers plus 4 dummy bytes
            // make the 32-byte header.
            bw.WriteUInt(this.newheaderRangV0201.FTPServerFunctionRangePointer);
            bw.WriteUInt(this.newheaderRangV0201.FTPClientFunctionRangePointer);
            bw.WriteUInt(this.newheaderRangV0201.EmailTableRangePointer);
            bw.WriteUInt(this.newheaderRangV0201.WebServerFunctionRangePointer);
            bw.WriteUInt(this.newheaderRangV0201.BACnetFunctionRangePointer);
            bw.WriteUInt(this.newheaderRangV0201.InternalClockRangePointer);
            bw.WriteUInt(this.newheaderRangV0201.SocialMediaFunctionRangePointer);
            // dummyArray1 must hold exactly 4 bytes, or every following offset shifts.
            bw.Write(this.newheaderRangV0201.dummyArray1);
        }

        /// <summary>
        /// Pointer update for ClockFunction
        /// </summary>
        protected virtual void SetDataForInternalClock()
        {
            // This is derived from the BACnet pointer, so SetDataForBACnetFunction must run before
            // it. RecaulatePointer keeps that order.
            this.newheaderRangV0201.InternalClockRangePointer = (uint)(this.newheaderRang.BACnetIPFunctionRangePointer + 1 + 3);
        }

        /// <summary>
        /// Pointer update for SocialMedial Function
        /// </summary>
        protected virtual void SetDataForSocialMediaFunction()
        {

            // Update Header(InternalClocByteSize)
            this.newheaderRangV0201.SocialMediaFunctionRangePointer = this.newheaderRangV0201.InternalClockRangePointer + (uint)Marshal.SizeOf(typeof(InternalClock_DATARANGE_STRUCT));

            // Update SOCIAL_MEDIA_LINK_TABLE_RANGE (the account table follows the two pointers of this struct)
            this.socialMediaLinkStruct.AccountTablePointer = sizeof(uint) + sizeof(uint);

            // The account table size is the fixed head plus the offset table plus each
            // variable-length account record. Example: one 30-byte account gives 4 + 4 + 30 = 38,
            // so the message list pointer becomes 8 + 38 = 46.
            uint accountTableSize = (uint)this.accountTableStruct.GetSize();

            foreach (var a in this.accountTableStruct.AccountNoData)
            {
                accountTableSize += a.GetSize();
            }

            // This pointer is relative to the start of the social media section, not to the start
            // of the file.
            this.socialMediaLinkStruct.MessageListRangePointer = this.socialMediaLinkStruct.AccountTablePointer + accountTableSize;

        }

        /// <summary>
        /// Read file header
        /// </summary>
        /// <param name="br">BinaryReaderEx</param>
        protected override void ReadHeader(BinaryReaderEx br)
        {
            // reading header range
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                // Panels that are not in the Linux series use the older header layout, which has
                // no clock or social media pointers.
                base.ReadHeader(br);
                return;
            }

            this.newheaderRangV0201.FTPServerFunctionRangePointer = br.ReadUInt();
            this.newheaderRangV0201.FTPClientFunctionRangePointer = br.ReadUInt();
            this.newheaderRangV0201.EmailTableRangePointer = br.ReadUInt();
            this.newheaderRangV0201.WebServerFunctionRangePointer = br.ReadUInt();
            this.newheaderRangV0201.BACnetFunctionRangePointer = br.ReadUInt();
            this.newheaderRangV0201.InternalClockRangePointer = br.ReadUInt();
            this.newheaderRangV0201.SocialMediaFunctionRangePointer = br.ReadUInt();
            // Only as many bytes as the default array holds are read, which is 4.
            this.newheaderRangV0201.dummyArray1 = br.ReadBytes(this.newheaderRangV0201.dummyArray1.Length);
        }

        /// <summary>
        /// Read internal clock data for 0x0201
        /// </summary>
        /// <param name="br">BinaryReaderEx</param>
        protected virtual void ReadDataForInternalClock(BinaryReaderEx br)
        {
            // The fields are read in marshalled-struct order, 56 bytes in total: 1 + 3 + 44 + 4 +
            // 2 + 1 + 1.
            this.internalClockDataRangeStruct.ClockOptions = br.ReadByte();

            for (int i = 0; i < this.internalClockDataRangeStruct.DummyArray.Length; i++)
            {
                this.internalClockDataRangeStruct.DummyArray[i] = br.ReadByte();
            }

            for (int i = 0; i < this.internalClockDataRangeStruct.SNTPHostName.Length; i++)
            {
                this.internalClockDataRangeStruct.SNTPHostName[i] = br.ReadByte();
            }

            this.internalClockDataRangeStruct.IPAddress = br.ReadUInt32();

            for (int i = 0; i < this.internalClockDataRangeStruct.DummyArray2.Length; i++)
            {
                this.internalClockDataRangeStruct.DummyArray2[i] = br.ReadByte();
            }

            this.internalClockDataRangeStruct.Cycle = br.ReadByte();

            this.internalClockDataRangeStruct.TimeZoneID = br.ReadByte();

        }

        /// <summary>
        /// Read SNS pointer range
        /// </summary>
        /// <param name="br">BinaryReaderEx</param>
        protected virtual void ReadSNSTableRange(BinaryReaderEx br)
        {
            // This section is read straight after the clock data, so it relies on the sections
            // lying back to back. The stored pointers are not used to seek.
            this.socialMediaLinkStruct.AccountTablePointer = br.ReadUInt();
            this.socialMediaLinkStruct.MessageListRangePointer = br.ReadUInt();
        }

        /// <summary>
        /// Read SNS account Data
        /// </summary>
        /// <param name="br">BinaryReaderEx</param>
        protected virtual void ReadSNSAccountData(BinaryReaderEx br)
        {
            // All offsets are read first, then all the records. This matches the order used by
            // SaveSNSAccountData.
            this.accountTableStruct.AccountsQuantity = br.ReadUShort();
            this.accountTableStruct.Dummy = br.ReadBytes(this.accountTableStruct.Dummy.Length);

            // Get offset Table
            for (int i = 0; i < this.accountTableStruct.AccountsQuantity; ++i)
            {
                // The offsets are kept only so they can be written back unchanged. They are not
                // used for positioning.
                this.accountTableStruct.AccountNoOffset.Add(br.ReadUInt());
            }

            SNS_ACCOUNT_DATA accountData;

            // Get account data
            for (int i = 0; i < this.accountTableStruct.AccountsQuantity; ++i)
            {
                // A new struct is created for each record so that each one gets its own Dummy
                // array.
                accountData = new SNS_ACCOUNT_DATA(true);
                accountData.SNSType = br.ReadByte();
                accountData.Dummy = br.ReadBytes(accountData.Dummy.Length);
                accountData.AccountNameLength = br.ReadUInt();
                // Name and comment use UTF-8, while the token fields use the reader's default
                // encoding. Save uses the same pairing, so the two must stay in step.
                accountData.AccountNameText = br.ReadString(Encoding.UTF8);
                accountData.CommentLength = br.ReadUInt();
                accountData.CommentText = br.ReadString(Encoding.UTF8);
                accountData.AccessTokenLength = br.ReadUInt();
                accountData.AccessTokenText = br.ReadString();
                accountData.AccessTokenSecretLength = br.ReadUInt();
                accountData.AccessTokenSecretText = br.ReadString();
                this.accountTableStruct.AccountNoData.Add(accountData);
            }
        }

        /// <summary>
        /// Read message list range
        /// </summary>
        /// <param name="br">BinaryReaderEx</param>
        protected virtual void ReadMessageListRange(BinaryReaderEx br)
        {
            // Same layout as the account table: the count, 2 reserved bytes, all offsets, then the
            // records.
            this.messageListRange.MessagesQuantity = br.ReadUShort();
            this.messageListRange.Dummy = br.ReadBytes(this.messageListRange.Dummy.Length);

            // Get offset Table
            for (int i = 0; i < this.messageListRange.MessagesQuantity; ++i)
            {
                this.messageListRange.MessageDataOffset.Add(br.ReadUInt());
            }

            MESSAGE_DATA_RANGE messageRange;

            MESSAGE_DATA_BLOCK messageDataBlock;

            // Get Message range
            for (int i = 0; i < this.messageListRange.MessagesQuantity; ++i)
            {

                // Get message data
                messageRange = new MESSAGE_DATA_RANGE(true);
                messageRange.MessageNo = br.ReadUShort();
                messageRange.SocialMediaLinkFunction = br.ReadByte();
                messageRange.SocialMediaLinkOptionFlag = br.ReadByte();
                messageRange.CharacterCodeMessage = br.ReadByte();
                messageRange.CharacterCodeEncode = br.ReadByte();
                messageRange.CharacterCodeDevice = br.ReadByte();
                messageRange.Dummy1 = br.ReadByte();
                messageRange.AttchedFileOption = br.ReadByte();
                messageRange.Dummy2 = br.ReadBytes(messageRange.Dummy2.Length);
                // The device and trigger reads consume variable-length data, so the reads after
                // them depend on those helpers reading exactly what the matching write helpers
                // produced.
                messageRange.UseReportDeviceAddress = SerializationManagerBase.Default.ReadDeviceData(br, true);
                messageRange.TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
                messageRange.TriggerInfo.Dummy = br.ReadShort();
                // The trigger data follows its size and dummy fields directly.
                messageRange.TriggerObjectSO.ReadTriggerData(ref br, string.Empty);

                messageRange.AccountNo = br.ReadUShort();
                messageRange.Dummy3 = br.ReadUShort();
                // This count drives the block loop and is stored with the message so save can
                // write it back.
                messageRange.DatablocksQuantity = br.ReadUInt();

                // Element data group
                for (int j = 0; j < messageRange.DatablocksQuantity; j++)
                {
                    // Get messsage data blocks
                    messageDataBlock = new MESSAGE_DATA_BLOCK(true);
                    messageDataBlock.DataType = br.ReadByte();
                    messageDataBlock.DataBlockDummy = br.ReadBytes(messageDataBlock.DataBlockDummy.Length);

                    // Element data
                    if (messageDataBlock.DataType == 1)
                    {
                        messageDataBlock.DataBlockString = br.ReadString(Encoding.UTF8);
                    }
                    else
                    {
                        messageDataBlock.DataBlockDevice.DeviceAddress = SerializationManagerBase.Default.ReadDeviceData(br, true);
                        messageDataBlock.DataBlockDevice.DisplayType = br.ReadByte();
                        messageDataBlock.DataBlockDevice.Dummy = br.ReadBytes(messageDataBlock.DataBlockDevice.Dummy.Length);
                        messageDataBlock.DataBlockDevice.DataType = br.ReadByte();
                        messageDataBlock.DataBlockDevice.Digits = br.ReadByte();
                        messageDataBlock.DataBlockDevice.FloatingPointFlag = br.ReadByte();
                        messageDataBlock.DataBlockDevice.FloatingDigits = br.ReadByte();
                        messageDataBlock.DataBlockDevice.Words = br.ReadUShort();
                        messageDataBlock.DataBlockDevice.Dummy2 = br.ReadBytes(messageDataBlock.DataBlockDevice.Dummy2.Length);
                    }

                    messageRange.MessageDataBlock.Add(messageDataBlock);
                }
                this.messageListRange.MessageDataRange.Add(messageRange);
            }
        }


        /// <summary>
        /// Save .sob data
        /// </summary>
        /// <param name="fileStream">File stream.</param>
        protected override void WriteData(FileStream fileStream)
        {
            try
            {
                using (BinaryWriterEx bw = new BinaryWriterEx(fileStream))
                {
                    // The pointers are recalculated before the header is written, because the
                    // header contains them.
                    bw.Flush();

                    // This must run before WriteHeader and the SNS saves, which write the pointer
                    // values it sets.
                    this.RecaulatePointer();

                    // Header Range
                    this.WriteHeader(bw);

                    // FTP Server Function Range
                    base.SaveDataForFTPSeverFunction(bw);

                    // FTP Client Function Range
                    base.SaveDataForFTPClientFunction(bw);

                    // FTP Client File Transfer Settings
                    base.SaveDataForFTPFileTransferSettings(bw);

                    // EMAIL TABLE RANGE
                    bw.WriteUInt(this.emailTableRangeStruct.EmailServerFunctionRangePointer);
                    // The e-mail table range is written here directly, in place of a base call, in
                    // the order the reader expects.
                    bw.WriteUInt(this.emailTableRangeStruct.EmailAddressTablePointer);
                    bw.WriteUInt(this.emailTableRangeStruct.EmailSettingListRangePointer);
                    bw.Write(this.emailTableRangeStruct.DummyArray);

                    // Email Function Range
                    base.SaveDataForEmailServerFunction(bw);

                    // Email Address Table
                    base.SaveEmailAddressTable(bw);

                    // Email Setting List Range
                    base.SaveDataForEmailSettings(bw);

                    // Save web server function range
                    base.SaveDataForWebServerFunction(bw);

                    // Save BACnetFunctionRange
                    base.SaveDataForBACNetFunction(bw);

                    // Save for Internal Clock
                    this.SaveDataForInternalClock(bw);

                    // Save for SNS range
                    this.SaveSNSTableRange(bw);
                    // The social media data is written in the same order that ReadData reads it on
                    // Linux-series panels.
                    this.SaveSNSAccountData(bw);
                    this.SaveMessageListRange(bw);

                }

                // Any exception is logged and not rethrown, so a failed save can leave a partly
                // written file with no error reaching the caller.
                fileStream.Close();
            }
            catch (Exception e)
            {
                // Write Log 
                ErrorLogHandler.Instance.AddErrorLog(
                     new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Save internal clock data
        /// </summary>
        /// <param name="bw">BinaryWriterEx</param>
        protected virtual void SaveDataForInternalClock(BinaryWriterEx bw)
        {
            // The fields are written in the same order and at the same sizes as
            // ReadDataForInternalClock reads them, 56 bytes in total.
            bw.WriteByte(this.internalClockDataRangeStruct.ClockOptions);
            bw.Write(this.internalClockDataRangeStruct.DummyArray);
            bw.Write(this.internalClockDataRangeStruct.SNTPHostName);
            bw.WriteUInt(this.internalClockDataRangeStruct.IPAddress);
            bw.Write(this.internalClockDataRangeStruct.DummyArray2);
            bw.WriteByte(this.internalClockDataRangeStruct.Cycle);
            bw.WriteByte(this.internalClockDataRangeStruct.TimeZoneID);
        }

        /// <summary>
        /// Save SNS pointer range
        /// </summary>
        /// <param name="bw">BinaryWriteEx</param>
        protected virtual void SaveSNSTableRange(BinaryWriterEx bw)
        {
            bw.WriteUInt(this.socialMediaLinkStruct.AccountTablePointer);
            bw.WriteUInt(this.socialMediaLinkStruct.MessageListRangePointer);
        }

        /// <summary>
        /// Save SNS account data
        /// </summary>
        /// <param name="bw">BinaryWriterEx</param>
        protected virtual void SaveSNSAccountData(BinaryWriterEx bw)
        {
            // The quantity is written from the field, not from the list counts, so those counts
            // must agree with it.
            bw.WriteUShort(this.accountTableStruct.AccountsQuantity);
            bw.Write(this.accountTableStruct.Dummy);

            // Save table of account offset
            foreach (var offset in this.accountTableStruct.AccountNoOffset)
            {
                bw.WriteUInt(offset);
            }

            // Save account data
            foreach (var account in this.accountTableStruct.AccountNoData)
            {
                bw.WriteByte(account.SNSType);
                bw.Write(account.Dummy);
                bw.WriteUInt(account.AccountNameLength);
                // The name and comment are written as UTF-8, and the tokens with the writer's
                // default encoding, matching the read side.
                bw.WriteString(account.AccountNameText, Encoding.UTF8, 0, false);
                bw.WriteUInt(account.CommentLength);
                bw.WriteString(account.CommentText, Encoding.UTF8, 0, false);
                bw.WriteUInt(account.AccessTokenLength);
                bw.WriteString(account.AccessTokenText);
                bw.WriteUInt(account.AccessTokenSecretLength);
                bw.WriteString(account.AccessTokenSecretText);
            }
        }

        /// <summary>
        /// Save message list range
        /// </summary>
        /// <param name="bw">BinaryWriter EX</param>
        protected virtual void SaveMessageListRange(BinaryWriterEx bw)
        {
            bw.WriteUShort(this.messageListRange.MessagesQuantity);
            bw.Write(this.messageListRange.Dummy);

            // Save table of message offset
            foreach (var offset in this.messageListRange.MessageDataOffset)
            {
                bw.WriteUInt(offset);
            }

            // Save message data
            foreach (var range in this.messageListRange.MessageDataRange)
            {
                // Iteration variables of a foreach cannot be passed by ref, so the struct is
                // copied to a local before WriteTriggerData is called.
                MESSAGE_DATA_RANGE range1 = range;

                bw.WriteUShort(range1.MessageNo);
                bw.WriteByte(range1.SocialMediaLinkFunction);
                bw.WriteByte(range1.SocialMediaLinkOptionFlag);
                bw.WriteByte(range1.CharacterCodeMessage);
                bw.WriteByte(range1.CharacterCodeEncode);
                bw.WriteByte(range1.CharacterCodeDevice);
                bw.WriteByte(range1.Dummy1);
                bw.WriteByte(range1.AttchedFileOption);
                bw.Write(range1.Dummy2);
                SerializationManagerBase.Default.WriteDeviceData(bw, range1.UseReportDeviceAddress);
                bw.WriteShort(range1.TriggerInfo.SizeOfTriggerCondition);
                bw.WriteShort(range1.TriggerInfo.Dummy);
                // This must write exactly what ReadTriggerData consumes, or AccountNo and all
                // later fields are read at the wrong position.
                range1.TriggerObjectSO.WriteTriggerData(ref bw);
                bw.WriteUShort(range1.AccountNo);
                bw.WriteUShort(range1.Dummy3);
                // This must equal the number of blocks written below, because read loops on it.
                bw.WriteUInt(range1.DatablocksQuantity);

                foreach (var block in range1.MessageDataBlock)
                {
                    // Copied to a local for the same reason as range1.
                    MESSAGE_DATA_BLOCK block1 = block;
                    bw.WriteByte(block1.DataType);
                    bw.Write(block1.DataBlockDummy);
                    // The type check must match the one in ReadMessageListRange, so any type other
                    // than 1 is written as a device block.
                    if (block1.DataType == 1)
                    {
                        // String blocks are written with a different final WriteString argument
                        // from the account strings, which must stay matched with how ReadString
                        // reads them.
                        bw.WriteString(block1.DataBlockString, Encoding.UTF8, 0, true);
                    }
                    else
                    {
                        SerializationManagerBase.Default.WriteDeviceData(bw, block1.DataBlockDevice.DeviceAddress);
                        bw.WriteByte(block1.DataBlockDevice.DisplayType);
                        bw.Write(block1.DataBlockDevice.Dummy);
                        bw.WriteByte(block1.DataBlockDevice.DataType);
                        bw.WriteByte(block1.DataBlockDevice.Digits);
                        bw.WriteByte(block1.DataBlockDevice.FloatingPointFlag);
                        bw.WriteByte(block1.DataBlockDevice.FloatingDigits);
                        bw.WriteUShort(block1.DataBlockDevice.Words);
                        bw.Write(block1.DataBlockDevice.Dummy2);
                    }
                }
            }
        }

        /// <summary>
        /// Read data of file.
        /// </summary>
        /// <param name="fileStream">File stream.</param>
        protected override void ReadData(FileStream fileStream)
        {
            try
            {
                using (BinaryReaderEx br = new BinaryReaderEx(fileStream))
                {
                    // Read Header Range
                    this.ReadHeader(br);

                    // Read FTPServerFunctionRange
                    base.ReadFTPServerFunctionData(br);

                    // Read FTPClientFunctionRange
                    base.ReadFTPClientFunctionData(br);

                    // Read FTP Transfer Setting
                    base.ReadDataForFTPTransferSetting(br);

                    // Read EmailServerFunctionRange
                    base.ReadEmailData(br);

                    // Read Web Server Function data
                    base.ReadWebServerFunctionData(br);

                    // Read Bacnet function data
                    base.ReadDataForBACnetFunction(br);

                    // Only Linux-series files carry the clock and social media sections. This
                    // matches the header choice in ReadHeader.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                    {
                        /* Internal Clock range */
                        this.ReadDataForInternalClock(br);

                        /* Social Media Link Table Range*/
                        this.ReadSNSTableRange(br);

                        /* Social Media Link Account Range*/
                        this.ReadSNSAccountData(br);

                        /* Social Media Link Message List Range*/
                        this.ReadMessageListRange(br);

                    }
                }

                // Read errors are logged and not rethrown, so a partial read leaves whatever
                // sections were filled before the failure.
                fileStream.Close();
            }
            catch (Exception e)
            {
                // Write Log 
                ErrorLogHandler.Instance.AddErrorLog(
                     new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Update file header and file range information.
        /// </summary>
        protected override void RecaulatePointer()
        {

            // The base pointers must be computed first, because the values copied below come from
            // them.
            base.RecaulatePointer();

            // Overwrite BACnet pointer
            this.SetDataForBACnetFunction();

            // The FTP server pointer is not copied, because it stays at the fixed 32 set in the
            // constructor.
            this.newheaderRangV0201.FTPClientFunctionRangePointer = this.headerRangeStruct.FTPClientFunctionRangePointer;
            this.newheaderRangV0201.EmailTableRangePointer = this.headerRangeStruct.EmailTableRangePointer;
            this.newheaderRangV0201.WebServerFunctionRangePointer = this.headerRangeStruct.WebServerFunctionRangePointer;
            // The BACnet value comes from newheaderRang, which SetDataForBACnetFunction has just
            // updated.
            this.newheaderRangV0201.BACnetFunctionRangePointer = this.newheaderRang.BACnetIPFunctionRangePointer;

            // Update offset for else function data
            this.SetDataForInternalClock();

            // This must follow SetDataForInternalClock, because the social media pointer is the
            // clock pointer plus the 56-byte clock section.
            this.SetDataForSocialMediaFunction();

        }

        #endregion


    }
}
