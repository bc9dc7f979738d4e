/*
 * Plain data structs hold settings for FTP server and client, email, FTP file transfer, web server
 * and social media link functions, laid out as ranges made of byte counts, pointers, offsets and
 * padding fields. Every struct has a constructor whose parameter is ignored and which only fills
 * defaults: zeroed padding, empty strings, fixed-size char buffers and empty lists. Such a
 * constructor is needed because a struct's new X() would leave every field zero or null. The
 * containers nest: header ranges hold pointers, list ranges hold a quantity plus an offset list
 * and an element list, and an email setting is built from address, subject, body and attachment
 * structs. Several structs add a copy constructor built on MemberwiseClone, which copies value
 * fields but shares arrays and lists with the source. Two size helpers compute byte counts from
 * quantity and length fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using WindOINV3;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.ProjectDB;
using TCE;
using Common;
using WindOINV3.FontManager;
using WindOINV3.PictureManager;
using WindOINV3.TriggerConditionManager;
using WindOINV3.ConfigurationManager;

using WindOINV4.WNVHelp;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Top-level range header made of seven 4-byte range pointers and 4 padding bytes, 32 bytes in
    /// all when laid out in order.
    /// </summary>
    public struct HEADERRANGE_STRUCT
    {
        public UInt32 FTPServerFunctionRangePointer;
        public UInt32 FTPClientFunctionRangePointer;
        public UInt32 EmailTableRangePointer;
        public UInt32 WebServerFunctionRangePointer;
        public UInt32 BACnetFunctionRangePointer;
        public UInt32 InternalClockRangePointer;
        public UInt32 SocialMediaFunctionRangePointer;

        /// <summary>
        /// SizeConst = 4 makes the marshaler lay this array inline as exactly 4 bytes. The
        /// constructor allocates a matching 4-element array, so keep the two in step.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] dummyArray1;

        public HEADERRANGE_STRUCT(bool dummy)
        {
            // 32 is the header's own size (7 × 4 + 4), so the FTP server range is placed directly
            // after the header. The other six pointers start at 0.
            FTPServerFunctionRangePointer = 32;
            FTPClientFunctionRangePointer  = 0;
            EmailTableRangePointer = 0;
            WebServerFunctionRangePointer = 0;
            BACnetFunctionRangePointer = 0;
            InternalClockRangePointer = 0;
            SocialMediaFunctionRangePointer = 0;
            dummyArray1 = new byte[4];
            for (int length = 0; length < dummyArray1.Length; length++)
            {
                dummyArray1[length] = Convert.ToByte(0);
            }


        }
    }

    /// <summary>
    /// FTP server function range: a byte count, an enable byte, an option byte, a port, a timeout
    /// held as a device, a location with its size field, and two padding arrays.
    /// </summary>
    public struct FTPSERVERFUNCTIONRANGE_STRUCT
    {
        public UInt32 BytenumberofFTPServerfunction;
        public byte enableFunction;
        public Byte Option;
        public UInt16 PortNumber;
        public DEVICE_STRUCT TimeOut;
        public UInt16 SizeofLocation;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] dummyArray2;
        /// <summary>
        /// Location is a managed string whose size is carried separately in SizeofLocation. The
        /// constructor sets the two on their own (4 and empty), and nothing here derives one from
        /// the other, so code that writes a location updates both.
        /// </summary>
        public String Location;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] dummyArray3;

        public FTPSERVERFUNCTIONRANGE_STRUCT(bool dummy)
        {
            this.BytenumberofFTPServerfunction = 0;
            this.enableFunction = 0;
            this.Option = 0;
            // 21 is the standard FTP control port.
            this.PortNumber = 21;
            this.TimeOut = new DEVICE_STRUCT(true);
            this.SizeofLocation = 4;
            this.dummyArray2 = new byte[2];
            for (int length = 0; length < dummyArray2.Length; length++)
            {
                dummyArray2[length] = Convert.ToByte(0);
            }
            this.Location = String.Empty;
            this.dummyArray3 = new byte[16];
            for (int length = 0; length < dummyArray3.Length; length++)
            {
                dummyArray3[length] = Convert.ToByte(0);
            }

        }


    }

    /// <summary>
    /// FTP client function range: a byte count, a server-setting count, padding, and two 16-entry
    /// arrays holding offsets and server entries.
    /// </summary>
    public struct FTPCLIENTFUNCTIONRANGE_STRUCT
    {
        public UInt32 BytenumberofFTPClientfunction;

        public UInt16 NumberofFTPServerSetting;

        /// <summary>
        /// This array and the offset array below carry no MarshalAs attribute, so their lengths
        /// come only from the constructor.
        /// </summary>
        public byte[] dummyArray2;

        public UInt32[] OffsettoFTPServerManager;

        public FTPSERVERMANAGERRANGE_STRUCT[] FTPServers;

        public FTPCLIENTFUNCTIONRANGE_STRUCT(bool dummy)
        {
            this.BytenumberofFTPClientfunction = 0;
            // The count 16 equals the length of both arrays allocated below.
            this.NumberofFTPServerSetting = 16;
            this.dummyArray2 = new byte[2];
            for (int length = 0; length < dummyArray2.Length; length++)
            {
                dummyArray2[length] = Convert.ToByte(0);
            }
            this.OffsettoFTPServerManager = new UInt32[16];
            for (int length = 0; length < OffsettoFTPServerManager.Length; length++)
            {
                this.OffsettoFTPServerManager[length] = 0;
            }
            this.FTPServers = new FTPSERVERMANAGERRANGE_STRUCT[16];
            for (int length = 0; length < this.FTPServers.Length; length++)
            {
                // Each slot gets its own FTPSERVERMANAGERRANGE_STRUCT(true) with its own buffers;
                // a default element would leave its arrays null.
                this.FTPServers[length] = new FTPSERVERMANAGERRANGE_STRUCT(true);
            }
        }
    }

    /// <summary>
    /// One FTP server entry: a flag, padding, a port, 44-char buffers for the DNS name, user name
    /// and password, a 4-entry address, two timeouts, two device addresses and a server name.
    /// </summary>
    public struct FTPSERVERMANAGERRANGE_STRUCT
    {
        public Byte FTPClientFlag;


        public Byte Dummy;


        public UInt16 PortNumber;

        public char[] IPAddressForDNS;

        public UInt16[] IPAddress;

        public char[] UserName;

        public char[] Password;

        public UInt16 ConnectionTimeout;

        public UInt16 TransferTimeout;

        public DEVICE_STRUCT TopDeviceAddress;

        public DEVICE_STRUCT CopyToDeviceAddress;

        public String ServerName;

        public FTPSERVERMANAGERRANGE_STRUCT(bool dummy)
        {
            this.FTPClientFlag = 0;

            this.Dummy = Convert.ToByte(0);

            this.PortNumber = 21;
            // The text buffers are fixed at 44 chars and filled with '\0'. Text shorter than 44
            // chars leaves trailing '\0' characters in the array.
            this.IPAddressForDNS = new char[44];
            for (int length = 0; length < IPAddressForDNS.Length; length++)
            {
                this.IPAddressForDNS[length] = char.MinValue;
            }
            this.IPAddress = new UInt16[4];
            for (int length = 0; length < IPAddress.Length; length++)
            {
                this.IPAddress[length] = 0;
            }
            this.UserName = new char[44];
            for (int length = 0; length < UserName.Length; length++)
            {
                this.UserName[length] = char.MinValue;
            }
            this.Password = new char[44];
            for (int length = 0; length < Password.Length; length++)
            {
                this.Password[length] = char.MinValue;
            }

            // Both timeouts default to 60.
            this.ConnectionTimeout = 60;
            this.TransferTimeout = 60;
            this.TopDeviceAddress = new DEVICE_STRUCT(true);
            this.CopyToDeviceAddress = new DEVICE_STRUCT(true);
            // ServerName is a variable-length string, unlike the fixed char buffers above.
            this.ServerName = String.Empty;
        }
    }

    /// <summary>
    /// Email table range: three 4-byte pointers and 20 padding bytes, 32 bytes in all.
    /// </summary>
    public struct EMAILTABLERANGE_STRUCT
    {
        public UInt32 EmailServerFunctionRangePointer;
        public UInt32 EmailAddressTablePointer;
        public UInt32 EmailSettingListRangePointer;

        /// <summary>
        /// There is no MarshalAs attribute here; the 20-byte length is set only by the constructor.
        /// </summary>
        public byte[] DummyArray;

        public EMAILTABLERANGE_STRUCT(bool dummy)
        {
            // 32 is this struct's own size (3 × 4 + 20), so the email server range begins directly
            // after it. The address-table and setting-list pointers start at 0.
            EmailServerFunctionRangePointer = 32;
            EmailAddressTablePointer = 0;
            EmailSettingListRangePointer = 0;

            DummyArray = new byte[20];

            for (int length = 0; length < DummyArray.Length; length++)
            {
                DummyArray[length] = Convert.ToByte(0);
            }
        }

    }

    /// <summary>
    /// SMTP settings: a byte count, a server selector and option flags, a port, 44-char buffers for
    /// the server name, sender and account fields, a 4-entry address, two devices and 8 padding
    /// bytes.
    /// </summary>
    public struct EMAILSERVERFUNCTIONRANGE_STRUCT
    {
        public UInt32 ByteNumberOfEmailServerfunction;

        public byte SMTPServer;
        public byte SettingOptionFlags;

        public UInt16 SMTPServerPort;
        public char[] SMTPServerName;

        public UInt16[] SMTPServerAddress;

        public char[] SenderEmailAddress;

        public char[] SenderName;

        public char[] SMTPAccountName;

        public char[] SMTPAccountPassword;

        public DEVICE_STRUCT TopDeviceAddress;
        public DEVICE_STRUCT CopyAsTheDefaultValue;

        public byte[] Dummy;

        public EMAILSERVERFUNCTIONRANGE_STRUCT(bool dummy)
        {
            this.ByteNumberOfEmailServerfunction = 0;
            // SMTPServer defaults to 2. The port defaults to 25, the standard SMTP port.
            this.SMTPServer = 2;
            this.SettingOptionFlags = Convert.ToByte(0);
            this.SMTPServerPort = 25;
            // Every text buffer in this struct has the same fixed size of 44 chars, zero-filled.
            this.SMTPServerName = new char[44];
            for (int length = 0; length < SMTPServerName.Length; length++)
            {
                this.SMTPServerName[length] = char.MinValue;
            }
            this.SMTPServerAddress = new UInt16[4];
            for (int length = 0; length < SMTPServerAddress.Length; length++)
            {
                this.SMTPServerAddress[length] = 0;
            }
            this.SenderEmailAddress = new char[44];
            for (int length = 0; length < SenderEmailAddress.Length; length++)
            {
                this.SenderEmailAddress[length] = char.MinValue;
            }
            this.SenderName = new char[44];
            for (int length = 0; length < SenderName.Length; length++)
            {
                this.SenderName[length] = char.MinValue;
            }
            this.SMTPAccountName = new char[44];
            for (int length = 0; length < SMTPAccountName.Length; length++)
            {
                this.SMTPAccountName[length] = char.MinValue;
            }
            this.SMTPAccountPassword = new char[44];
            for (int length = 0; length < SMTPAccountPassword.Length; length++)
            {
                this.SMTPAccountPassword[length] = char.MinValue;
            }
            this.TopDeviceAddress = new DEVICE_STRUCT(true);
            this.CopyAsTheDefaultValue = new DEVICE_STRUCT(true);
            this.Dummy = new byte[8];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

        }
    }

    /// <summary>
    /// Email address table: a quantity, 2 padding bytes, then an offset list and an address-entry
    /// list, both starting empty.
    /// </summary>
    public struct EMAILADDRESSTABLE_STRUCT
    {
        /// <summary>
        /// EmailAddressQuantity is a separate field, and adding to the lists does not change it.
        /// Code that edits the lists has to keep the count in step.
        /// </summary>
        public UInt16 EmailAddressQuantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        public List<UInt32> OffsetEmailAddressNo;

        public List<EMAILADDRESS_STRUCT> EmailAddress;


        public EMAILADDRESSTABLE_STRUCT(bool dummy)
        {
            this.EmailAddressQuantity = 0;

            this.Dummy = new byte[2];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            this.OffsetEmailAddressNo = new List<UInt32>();

            this.EmailAddress = new List<EMAILADDRESS_STRUCT>();
        }
    }

    /// <summary>
    /// One address entry: an attribute byte, 3 padding bytes and an untyped payload.
    /// </summary>
    public struct EMAILADDRESS_STRUCT
    {
        public byte EmailAttribute;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;

        /// <summary>
        /// The payload is declared as object so one field can hold values of different types. The
        /// constructor stores a boxed int 0, so readers should test the runtime type (with is or
        /// as) before casting it to a struct type.
        /// </summary>
        public object EmailAddress;
        public EMAILADDRESS_STRUCT(bool dummy)
        {
            this.EmailAttribute = 0;

            this.Dummy = new byte[3];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            this.EmailAddress = 0;
        }
    }

    /// <summary>
    /// Address entry given as literal text with a comment, both starting empty.
    /// </summary>
    public struct EMAILADDRESSDIRECT_STRUCT
    {
        public String EmailAddressDirect;

        public String EmailAddressComment;


        public EMAILADDRESSDIRECT_STRUCT(bool dummy)
        {
            this.EmailAddressDirect = String.Empty;
            this.EmailAddressComment = String.Empty;
        }
    }

    /// <summary>
    /// Address entry taken from a device, with a comment.
    /// </summary>
    public struct EMAILADDRESSDEVICE_STRUCT
    {
        public DEVICE_STRUCT EmailAddressDevice;

        public String EmailAddressComment;

        public EMAILADDRESSDEVICE_STRUCT(bool dummy)
        {
            // Uses the parameterless DEVICE_STRUCT() rather than DEVICE_STRUCT(true), which most
            // other device fields in this file use.
            this.EmailAddressDevice = new DEVICE_STRUCT();
            this.EmailAddressComment = String.Empty;
        }
    }

    /// <summary>
    /// Address group: a count, padding, a list of address numbers, a group name and a comment.
    /// </summary>
    public struct EMAILADDRESSGROUP_STRUCT
    {
        public UInt16 EmailAddressQuantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        public List<UInt16> EmailAddressNos;

        public String EmailGroupName;

        public String EmailGroupComment;


        public EMAILADDRESSGROUP_STRUCT(bool dummy)
        {
            this.EmailAddressQuantity = 0;

            this.Dummy = new byte[2];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            // Group members are kept as UInt16 address numbers, not as copies of the address
            // entries.
            this.EmailAddressNos = new List<UInt16>();

            this.EmailGroupName = String.Empty;
            this.EmailGroupComment = String.Empty;
        }


    }

    /// <summary>
    /// Recipient list, used below for To, CC and BCC: a count, a list of address numbers and a
    /// flag.
    /// </summary>
    public struct EMAIL_ADDRESS_INFO_STRUCT
    {
        public UInt16 AddressQuantity;
        public List<UInt16> EmailAddressNumbers;
        public bool ifDummy;

        public EMAIL_ADDRESS_INFO_STRUCT(bool test)
        {
            this.AddressQuantity = 0;
            this.EmailAddressNumbers = new List<UInt16>();
            this.ifDummy = false;
        }

        /// <summary>
        /// Copy constructor: MemberwiseClone boxes the source and returns a shallow copy, which is
        /// unboxed and assigned to this. EmailAddressNumbers then refers to the same List as the
        /// source, so adding a number through the copy also changes the original.
        /// </summary>
        public EMAIL_ADDRESS_INFO_STRUCT(EMAIL_ADDRESS_INFO_STRUCT emailAddressStruct)
        {
            EMAIL_ADDRESS_INFO_STRUCT tmp = (EMAIL_ADDRESS_INFO_STRUCT)emailAddressStruct.MemberwiseClone();
            this = tmp;
        }

    }

    /// <summary>
    /// Subject part that shows a device value: the device address, display and data type, digit
    /// settings, a word count and padding.
    /// </summary>
    public struct EMAIL_SUBJECT_BLOCK_DEVICE
    {
        public DEVICE_STRUCT DeviceAddress;

        public Byte DisplayType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Dummy1;
        public Byte DataType;
        public Byte Digits;

        public Byte FloatingPointFlag;
        public Byte FloatingDigits;
        public UInt16 Words;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] Dummy2;

        public EMAIL_SUBJECT_BLOCK_DEVICE(bool test)
        {
            this.DeviceAddress = new DEVICE_STRUCT();
            this.DisplayType = 0;
            this.Dummy1 = new Byte[3];
            for (int length = 0; length < Dummy1.Length; length++)
            {
                this.Dummy1[length] = Convert.ToByte(0);
            }
            this.DataType = 0;
            // Defaults are 5 digits, floating point off with 1 floating digit, and 1 word.
            this.Digits = 5;
            this.FloatingPointFlag = 0;
            this.FloatingDigits = 1;
            this.Words = 1;
            this.Dummy2 = new Byte[2];
            for (int length = 0; length < Dummy2.Length; length++)
            {
                this.Dummy2[length] = Convert.ToByte(0);
            }
        }

        /// <summary>
        /// Same shallow copy as above: Dummy1 and Dummy2 stay shared with the source.
        /// </summary>
        public EMAIL_SUBJECT_BLOCK_DEVICE(EMAIL_SUBJECT_BLOCK_DEVICE subjectDeviceBlock)
        {
            EMAIL_SUBJECT_BLOCK_DEVICE tmp = (EMAIL_SUBJECT_BLOCK_DEVICE)subjectDeviceBlock.MemberwiseClone();
            this = tmp;
        }

    }
    /// <summary>
    /// One subject or body block: a type byte, padding, and both a text form and a device form.
    /// Both forms are present whatever SubjectType holds.
    /// </summary>
    public struct EMAIL_SUBJECT_BLOCK
    {
        public byte SubjectType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;
        public string SubjectString;
        public EMAIL_SUBJECT_BLOCK_DEVICE SubjectDevice;

        public EMAIL_SUBJECT_BLOCK(bool test)
        {
            this.SubjectType = 0;
            this.Dummy = new byte[3];
            for (int length = 0; length < Dummy.Length; length++)
            {
                this.Dummy[length] = Convert.ToByte(0);
            }
            this.SubjectString = String.Empty;
            // The device block is built with its own (true) constructor, so its padding arrays are
            // allocated and its digit defaults are set.
            this.SubjectDevice = new EMAIL_SUBJECT_BLOCK_DEVICE(true);
        }

        /// <summary>
        /// Shallow copy: SubjectDevice, a struct, is copied by value, but the padding arrays inside
        /// it and Dummy stay shared.
        /// </summary>
        public EMAIL_SUBJECT_BLOCK(EMAIL_SUBJECT_BLOCK subjectBlock)
        {
            EMAIL_SUBJECT_BLOCK temp = (EMAIL_SUBJECT_BLOCK)subjectBlock.MemberwiseClone();
            this = temp;
        }
    }

    /// <summary>
    /// A subject or body: a quantity and a list of blocks. The email setting below uses this struct
    /// for both Subject and EmailBody.
    /// </summary>
    public struct EMAIL_SUBJECT_BODY_STRUCT
    {
        /// <summary>
        /// SubjectQuantity is not updated when SubjectContents changes; whoever edits the list sets
        /// it too.
        /// </summary>
        public UInt32 SubjectQuantity;
        
        public List<EMAIL_SUBJECT_BLOCK> SubjectContents;



        public EMAIL_SUBJECT_BODY_STRUCT(bool test)
        {
            this.SubjectQuantity = 0;
            
            this.SubjectContents = new List<EMAIL_SUBJECT_BLOCK>();
        }

        /// <summary>
        /// Shallow copy: the copy shares the SubjectContents list. To edit its blocks
        /// independently, give the copy a new list.
        /// </summary>
        public EMAIL_SUBJECT_BODY_STRUCT(EMAIL_SUBJECT_BODY_STRUCT subjectBody)
        {
            EMAIL_SUBJECT_BODY_STRUCT temp = (EMAIL_SUBJECT_BODY_STRUCT)subjectBody.MemberwiseClone();
            this = temp;
        }

    }

    /// <summary>
    /// Attachment options with repeated groups for alarm, data and operation output. Each group has
    /// a period-time flag, an hour and a minute, a maximum-item flag and count, and single padding
    /// bytes.
    /// </summary>
    public struct EMAIL_ATTACH_FILE_STRUCT
    {
        public Byte AttchedFileOption;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] Dummy;

        public Byte OutputFormatAlarm;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] AlarmDummy1;

        public Byte RangeBlocksOptionAlarm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] AlarmDummy2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] RangeOfBlocksAlarm;
        public Byte SpecifyPeriodTimeFlagAlarm;
        public Byte PeriodTimeHourAlarm;
        public Byte PeriodTimeMinuteAlarm;
        public Byte AlarmDummy3;
        public Byte SpecifyMaximumNumberFlagAlarm;
        public UInt16 MaximumNumberItemsAlarm;
        public Byte AlarmDummy4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] RangeOfBlocksData;
        public Byte DataDummy1;
        public Byte SpecifyPeriodTimeFlagData;
        public Byte PeriodTimeHourData;
        public Byte PeriodTimeMinuteData;
        public Byte DataDummy2;
        public Byte SpecifyMaximumNumberFlagData;
        public UInt16 MaximumNumberItemsData;
        public Byte DataDummy3;

        public Byte SpecifyPeriodTimeFlagOperation;
        public Byte PeriodTimeHourOperation;
        public Byte PeriodTimeMinuteOperation;
        public Byte OperationDummy1;
        public Byte SpecifyMaximumNumberFlagOperation;
        public UInt16 MaximumNumberItemsOperation;
        public Byte OperationDummy2;


        public EMAIL_ATTACH_FILE_STRUCT(bool test)
        {
            this.AttchedFileOption = 0;
            this.Dummy = new Byte[3];
            for (int length = 0; length < Dummy.Length; length++)
            {
                this.Dummy[length] = Convert.ToByte(0);
            }
            this.OutputFormatAlarm = 0;
            this.AlarmDummy1 = new Byte[3];
            for (int length = 0; length < AlarmDummy1.Length; length++)
            {
                this.AlarmDummy1[length] = Convert.ToByte(0);
            }
            this.RangeBlocksOptionAlarm = 0;
            this.AlarmDummy2 = new Byte[3];
            for (int length = 0; length < AlarmDummy2.Length; length++)
            {
                this.AlarmDummy2[length] = Convert.ToByte(0);
            }
            this.RangeOfBlocksAlarm = new Byte[16];
            for (int length = 0; length < RangeOfBlocksAlarm.Length; length++)
            {
                this.RangeOfBlocksAlarm[length] = Convert.ToByte(0);
            }
            this.SpecifyPeriodTimeFlagAlarm = 0;
            // Each of the three groups defaults to a period ending at 23:59 and a maximum of 1024
            // items, with both of its flags at 0.
            this.PeriodTimeHourAlarm = 23;
            this.PeriodTimeMinuteAlarm = 59;
            this.AlarmDummy3 = 0;
            this.SpecifyMaximumNumberFlagAlarm = 0;
            this.MaximumNumberItemsAlarm = 1024;
            this.AlarmDummy4 = 0;
            this.RangeOfBlocksData = new Byte[3];
            for (int length = 0; length < RangeOfBlocksData.Length; length++)
            {
                this.RangeOfBlocksData[length] = Convert.ToByte(0);
            }
            this.DataDummy1 = 0;
            this.SpecifyPeriodTimeFlagData = 0;
            this.PeriodTimeHourData = 23;
            this.PeriodTimeMinuteData = 59;
            this.DataDummy2 = 0;
            this.SpecifyMaximumNumberFlagData = 0;
            this.MaximumNumberItemsData = 1024;
            this.DataDummy3 = 0;
            this.SpecifyPeriodTimeFlagOperation = 0;
            this.PeriodTimeHourOperation = 23;
            this.PeriodTimeMinuteOperation = 59;
            this.OperationDummy1 = 0;
            this.SpecifyMaximumNumberFlagOperation = 0;
            this.MaximumNumberItemsOperation = 1024;
            this.OperationDummy2 = 0;
        }



        /// <summary>
        /// Shallow copy: all seven byte arrays in this struct remain shared with the source.
        /// </summary>
        public EMAIL_ATTACH_FILE_STRUCT(EMAIL_ATTACH_FILE_STRUCT attachFile)
        {
            EMAIL_ATTACH_FILE_STRUCT temp = (EMAIL_ATTACH_FILE_STRUCT)attachFile.MemberwiseClone();
            this = temp;
        }

    }

    /// <summary>
    /// One email setting: a number, function and option bytes, character set and encoding bytes, a
    /// report device, trigger info, To/CC/BCC recipient lists, subject, body, attachment options
    /// and a trigger-condition manager.
    /// </summary>
    public struct EMAILSETTING_DATA_RANGE_STRUCT
    {
        public UInt16 EmailNumber;
        public Byte EmailFunction;
        public Byte EmailOptionFlag;
        public Byte CharacterSet;
        public Byte Encode;
        public Byte DeviceCharacterSet;
        public Byte Dummy1;

        public DEVICE_STRUCT UseReportDevice;
        public TRIGGER_INFO TriggerInfo;
        public EMAIL_ADDRESS_INFO_STRUCT ToAddress;
        public EMAIL_ADDRESS_INFO_STRUCT CCAddress;
        public EMAIL_ADDRESS_INFO_STRUCT BCCAddress;
        public EMAIL_SUBJECT_BODY_STRUCT Subject;
        public EMAIL_SUBJECT_BODY_STRUCT EmailBody;
        public EMAIL_ATTACH_FILE_STRUCT AttachedFile;

        public TriggerConditionManagerSO objTriggerConditionManagerSO;

        public EMAILSETTING_DATA_RANGE_STRUCT(bool test)
        {
            this.EmailNumber = 0;
            this.EmailFunction = 0;
            this.EmailOptionFlag = 0;
            this.CharacterSet = 0;
            this.Encode = 0;
            this.DeviceCharacterSet = 0;
            this.Dummy1 = 0;
            this.UseReportDevice = new DEVICE_STRUCT(true);
            this.TriggerInfo = new TRIGGER_INFO(true);
            // To, CC and BCC each get their own recipient struct with a separate empty list.
            this.ToAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
            this.CCAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
            this.BCCAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
            this.Subject = new EMAIL_SUBJECT_BODY_STRUCT(true);
            this.EmailBody = new EMAIL_SUBJECT_BODY_STRUCT(true);
            this.AttachedFile = new EMAIL_ATTACH_FILE_STRUCT(true);

            // Each setting built by this constructor gets its own TriggerConditionManagerSO
            // instance.
            objTriggerConditionManagerSO = new TriggerConditionManagerSO();
        }

        /// <summary>
        /// Shallow copy: nested structs such as ToAddress, Subject and AttachedFile are copied by
        /// value, but the lists and arrays inside them are shared. If TriggerConditionManagerSO is
        /// a class, the copy also shares the same manager object.
        /// </summary>
        public EMAILSETTING_DATA_RANGE_STRUCT(EMAILSETTING_DATA_RANGE_STRUCT emailContents)
        {
            EMAILSETTING_DATA_RANGE_STRUCT temp = (EMAILSETTING_DATA_RANGE_STRUCT)emailContents.MemberwiseClone();
            this = temp;
        }


    }

    /// <summary>
    /// List of email settings: a quantity, padding, an offset list and a settings list.
    /// </summary>
    public struct EMAILSETTING_LIST_RANGE_STRUCT
    {
        public UInt16 EmailContentsQuantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        public List<UInt32> OffsetToEmailContents;

        /// <summary>
        /// EmailContants (spelled this way) holds the setting entries. EmailContentsQuantity and
        /// OffsetToEmailContents are kept separately and are not updated by changes to this list.
        /// </summary>
        public List<EMAILSETTING_DATA_RANGE_STRUCT> EmailContants;

        public EMAILSETTING_LIST_RANGE_STRUCT(bool test)
        {
            this.EmailContentsQuantity = 0;

            this.Dummy = new byte[2];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            this.OffsetToEmailContents = new List<UInt32>();
            this.EmailContants = new List<EMAILSETTING_DATA_RANGE_STRUCT>();
        }

        /// <summary>
        /// Shallow copy: both lists are shared with the source.
        /// </summary>
        public EMAILSETTING_LIST_RANGE_STRUCT(EMAILSETTING_LIST_RANGE_STRUCT emailList)
        {
            EMAILSETTING_LIST_RANGE_STRUCT temp = (EMAILSETTING_LIST_RANGE_STRUCT)emailList.MemberwiseClone();
            this = temp;
        }
    }

    /// <summary>
    /// File-transfer header: a byte count, a setting count, padding, a 16-entry offset array and a
    /// growable list of transfer entries.
    /// </summary>
    public struct FTPTRANSFERHEADERRANGE_STRUCT
    {
        public UInt32 ByteNumberOfTransferSettings;

        public UInt16 NumberOfFileTransferSetting;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        public UInt32[] OffsetOfTransferSettings;

        public List<FTPTRANSFERDATARANGE_STRUCT> FtpTransferDetailList;

        public FTPTRANSFERHEADERRANGE_STRUCT(bool test)
        {
            this.ByteNumberOfTransferSettings = 0;
            this.NumberOfFileTransferSetting = 0;

            this.Dummy = new byte[2];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            // The offset array is allocated with 16 slots, which array creation leaves at 0. The
            // detail list starts empty, and NumberOfFileTransferSetting starts at 0.
            this.OffsetOfTransferSettings = new UInt32[16];
            this.FtpTransferDetailList = new List<FTPTRANSFERDATARANGE_STRUCT>();
        }

        /// <summary>
        /// Shallow copy: the offset array and the detail list are shared with the source.
        /// </summary>
        public FTPTRANSFERHEADERRANGE_STRUCT(FTPTRANSFERHEADERRANGE_STRUCT ftpStruct)
        {
            FTPTRANSFERHEADERRANGE_STRUCT temp = (FTPTRANSFERHEADERRANGE_STRUCT)ftpStruct.MemberwiseClone();
            this = temp;
        }
    }

    /// <summary>
    /// One file transfer: a flags word, source and destination selectors for FTP server and
    /// external memory, folder-name options, an option byte, padding, error and finish devices, and
    /// source and destination locations given both as size plus text and as devices. It also holds
    /// trigger info and a condition manager.
    /// </summary>
    public struct FTPTRANSFERDATARANGE_STRUCT
    {
        public UInt16 TransferSettingsFlag;
        public byte SourceforFTPServer;
        public byte DestinationforFTPServer;
        public byte SourceforExternalMemoryDevices;
        public byte FolderNameOptionforSource;
        public byte DestinationforExternalMemoryDevices;
        public byte FolderNameOptionforDestination;
        public byte Option;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;
        public DEVICE_STRUCT StoreErrorInfoDevice;

        public DEVICE_STRUCT AlarmFinishDevice;
        /// <summary>
        /// The location sizes are signed 16-bit values and start at 0 to match the empty texts; the
        /// texts and sizes are set independently.
        /// </summary>
        public short SourceLocationSize;
        public short DestinationLocationSize;

        public string SourceLocationText;
        public string DestinationLocationText;

        public DEVICE_STRUCT SourceLocationDevice;
        public DEVICE_STRUCT DestinationLocationDevice;

        public TRIGGER_INFO TriggerInfo;

        public TriggerConditionManagerSO objTriggerConditionManagerSO;

        public FTPTRANSFERDATARANGE_STRUCT(bool test)
        {
            TransferSettingsFlag = 0;
            SourceforFTPServer = 0;
            DestinationforFTPServer = 0;
            // Both external-memory selectors default to 1, while the FTP server selectors default
            // to 0.
            SourceforExternalMemoryDevices = 1;
            FolderNameOptionforSource = 0;
            DestinationforExternalMemoryDevices = 1;
            FolderNameOptionforDestination = 0;

            Option = 0;

            this.Dummy = new byte[3];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            StoreErrorInfoDevice = new DEVICE_STRUCT(true);

            AlarmFinishDevice = new DEVICE_STRUCT(true);
            SourceLocationSize = 0;
            DestinationLocationSize = 0;

            SourceLocationText = String.Empty;
            DestinationLocationText = String.Empty;

            SourceLocationDevice = new DEVICE_STRUCT(true);
            DestinationLocationDevice = new DEVICE_STRUCT(true);

            TriggerInfo = new TRIGGER_INFO(true);

            // Each transfer built this way gets its own condition manager instance.
            objTriggerConditionManagerSO = new TriggerConditionManagerSO();

        }

        /// <summary>
        /// Shallow copy: Dummy and, if TriggerConditionManagerSO is a class, the manager are shared
        /// with the source.
        /// </summary>
        public FTPTRANSFERDATARANGE_STRUCT(FTPTRANSFERDATARANGE_STRUCT ftpStruct)
        {
            FTPTRANSFERDATARANGE_STRUCT temp = (FTPTRANSFERDATARANGE_STRUCT)ftpStruct.MemberwiseClone();
            this = temp;
        }

    }

    /// <summary>
    /// [Serializable] lets .NET runtime serialization handle this struct. It is the only type in
    /// this file with that attribute.
    /// </summary>
    [Serializable]
    public struct WEB_SERVER_FILE
    {
        public UInt16 Permission;
        /// <summary>
        /// The name length is kept apart from FileName and starts at 0 to match the empty name.
        /// </summary>
        public UInt16 LenghtOfFileName;
        public String FileName;
        public int Bytes;

        public WEB_SERVER_FILE(bool dumy)
        {
            this.Permission = 14;
            this.LenghtOfFileName = 0;
            this.FileName = String.Empty;
            this.Bytes = 0;
        }
    }

    /// <summary>
    /// Web server function: two range pointers, then project settings (option bytes, interval,
    /// remote-control port and options, a terminating device, default page mode and file name),
    /// then security settings holding a file count and a file table.
    /// </summary>
    public struct WEB_SERVER_FUNCTION_STRUCT
    {
        public uint ProjectSettingsForWebServerRangePointer;
        public uint SecurityGroupSettingsForWebServerRangePointer;

        public uint ByteNumberOfProjectSettingsForWebServerFunction;
        public byte WebServerFunctionOption;
        public byte AllowRemoteControlFunction;
        public short ProcessingInterval;
        public uint PortNumerForRemoteControl;
        public byte RemoteFunctionOptions;
        public byte[] Dummy1;
        public DEVICE_STRUCT ParameterOfTerminatingRemoteFunction;
        public byte DefaultShowingPageMode;
        public byte Dummy2;
        public ushort DefaultShowingPageLengthOfFile;
        public string DefaultShowingPageFileName;
        public uint ByteNumberOfSecurityGroupSettingsForWebServerFunction;
        /// <summary>
        /// TheNumbereOfFiles is separate from WebServerFileTable.Count; both start at 0 and adding
        /// files does not update it.
        /// </summary>
        public uint TheNumbereOfFiles;
        public List<WEB_SERVER_FILE> WebServerFileTable;


        public WEB_SERVER_FUNCTION_STRUCT(bool dummy)
        {
            // 8 matches the two 4-byte pointers at the start, so project settings follow them
            // directly. The security-group pointer defaults to 36.
            this.ProjectSettingsForWebServerRangePointer = 8;
            this.SecurityGroupSettingsForWebServerRangePointer = 36;


            this.ByteNumberOfProjectSettingsForWebServerFunction = 0;
            this.WebServerFunctionOption = 3;
            this.AllowRemoteControlFunction = 0;
            this.ProcessingInterval = 0;
            this.PortNumerForRemoteControl = 0;
            this.RemoteFunctionOptions = 1;
            this.Dummy1 = new byte[3];
            for (int length = 0; length < Dummy1.Length; length++)
            {
                this.Dummy1[length] = 0;
            }
            this.ParameterOfTerminatingRemoteFunction = new DEVICE_STRUCT(true);

            this.DefaultShowingPageMode = 0;
            this.Dummy2 = 0;
            this.DefaultShowingPageLengthOfFile = 0;
            this.DefaultShowingPageFileName = String.Empty;

            this.ByteNumberOfSecurityGroupSettingsForWebServerFunction = 0;
            this.TheNumbereOfFiles = 0;
            this.WebServerFileTable = new List<WEB_SERVER_FILE>();
        }
    }

    /// <summary>
    /// For SocialMediaLink.
    /// </summary>
    public struct SOCIAL_MEDIA_LINK_TABLE_RANGE
    {
        /// <summary>
        /// AccountTablePointer defaults to 8, the size of these two 4-byte pointers, so the account
        /// table follows directly. MessageListRangePointer starts at 0.
        /// </summary>
        public uint AccountTablePointer;
        public uint MessageListRangePointer;

        public SOCIAL_MEDIA_LINK_TABLE_RANGE(bool test)
        {
            AccountTablePointer = 8;
            MessageListRangePointer = 0;
        }

    }

    /// <summary>
    /// For SocialMediaLink.
    /// </summary>
    public struct SNS_ACCOUNT_TABLE
    {
        /// <summary>
        /// AccountsQuantity drives GetSize, so it has to match the number of entries in the lists
        /// below.
        /// </summary>
        public ushort AccountsQuantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;

        public List<uint> AccountNoOffset; // Total = AccountsQuantity * 4 Bytes

        public List<SNS_ACCOUNT_DATA> AccountNoData;

        public SNS_ACCOUNT_TABLE(bool test)
        {
            AccountsQuantity = 0;
            Dummy = new byte[2];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            AccountNoOffset = new List<uint>();

            AccountNoData = new List<SNS_ACCOUNT_DATA>();
        }

        /// <summary>
        /// Returns the table's fixed part in bytes: 2 for AccountsQuantity, 2 for padding, then 4
        /// per account offset. For 3 accounts this gives 4 + 4 × 3 = 16. The size of the account
        /// data entries is not included.
        /// </summary>
        public int GetSize()
        {
            return 4 + 4 * (int)AccountsQuantity;
        }
    }

    /// <summary>
    /// For SocialMediaLink.
    /// </summary>
    public struct SNS_ACCOUNT_DATA
    {
        /// <summary>
        /// SNSType defaults to 1, and the padding is 3 bytes so the length field after it starts 4
        /// bytes in.
        /// </summary>
        public byte SNSType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;

        /// <summary>
        /// Each text has its own uint length field. GetSize reads these fields and not the strings,
        /// so set each one to match its text before sizing.
        /// </summary>
        public uint AccountNameLength;

        public string AccountNameText;

        public uint CommentLength;

        public string CommentText;

        public uint AccessTokenLength;
        public string AccessTokenText;

        public uint AccessTokenSecretLength;
        public string AccessTokenSecretText;

        public SNS_ACCOUNT_DATA(bool test)
        {
            SNSType = 1;

            Dummy = new byte[3];
            for (int length = 0; length < Dummy.Length; length++)
            {
                Dummy[length] = Convert.ToByte(0);
            }

            AccountNameLength = 0;
            AccountNameText = string.Empty;

            CommentLength = 0;
            CommentText = string.Empty;

            AccessTokenLength = 0;
            AccessTokenText = string.Empty;

            AccessTokenSecretLength = 0;
            AccessTokenSecretText = string.Empty;
        }

        /// <summary>
        /// Adds 8 (SNSType, 3 padding bytes and the AccountNameLength field), then each text
        /// length, plus 4 for each of the other three length fields. For lengths 5, 0, 10 and 20: 8
        /// + 5 + 4 + 0 + 4 + 10 + 4 + 20 = 55. The sum uses unchecked uint arithmetic by default,
        /// so huge lengths wrap around.
        /// </summary>
        public uint GetSize()
        {
            return 8 + AccountNameLength + 4 + CommentLength + 4 + AccessTokenLength + 4 + AccessTokenSecretLength;
        }
    }
}
