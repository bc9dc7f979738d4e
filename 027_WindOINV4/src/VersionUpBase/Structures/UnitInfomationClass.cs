using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// System area offset address structure V02.11
    /// </summary>
    public struct SYSTEMAREAOFFSET_ADDRESSRANGE_STRUCT
    {
        public byte UseSystemArea;
        public byte SetArea3;
        public short Dummy1;
        public DEVICE_STRUCT DeviceArea1Add;
        
        /// <summary>
        /// Zero defaults leave the system area switched off, with an empty device address.
        /// </summary>
        public SYSTEMAREAOFFSET_ADDRESSRANGE_STRUCT(bool test)
        {
            UseSystemArea = 0;
            SetArea3 = 0;
            Dummy1 = 0;
            DeviceArea1Add = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// Extended range structure V02.11
    /// </summary>
    public struct EXTENDEDRANGE_STRUCT1
    {
        public short OldVersionCompatible;
        public short HG1BCompatible;
        public byte Miscellany;
        public byte EnableSystemMenu;
        public byte Dummy1;
        public byte Dummy2;

        /// <summary>
        /// Current mode, normal or edit mode saved last time
        /// 0 : Normal Mode, 1: Edit mode
        /// </summary>
        public byte CurrentMode;

        public byte Endian;//V3.322

        /// <summary>
        /// Disable switch setting(for V3.320 and above)
        /// </summary>
        public byte DisableSwitch;

        /// <summary>
        /// 0: No output.(Default), 1: Output 
        /// </summary>
        public byte CFOutput;//V3.320

        public DEVICE_STRUCT DisableSwitchDevice;//V3.320

        public uint FontInformation;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public EXTENDEDRANGE_STRUCT1(bool test)
        {
            OldVersionCompatible = 0;
            HG1BCompatible = 0;
            Miscellany = 0;
            // The system menu is enabled by default; every other field starts at zero.
            EnableSystemMenu = 0x01;// for v02.113
            Dummy1 = 0;
            Dummy2 = 0;
            CurrentMode = 0;
            Endian = 0;//V3.322
            DisableSwitch = 0;
            CFOutput = 0x00;//V3.320
            DisableSwitchDevice = new DEVICE_STRUCT(true);//V3.320
            FontInformation = 0x00;
        }
    }

    /// <summary>
    /// CF Range structure V02.11
    /// </summary>
    public struct CFRANGE_STRUCT
    {
        public byte CFOption;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] EraseFiles;

        public DEVICE_STRUCT EraseTriggerDevice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] CFAceessFolderArr;

        public byte USBSettings;

        public byte Dummy1;

        public short PopupScreenNo;

        public short CordinateX;

        public short CordinateY;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public CFRANGE_STRUCT(bool test)
        {
            CFOption = 0x00;
            // 0xFF in all three erase bytes is the default, not zero; keep it when rebuilding this
            // struct.
            EraseFiles = new byte[3] { 0xFF, 0xFF, 0xFF };
            EraseTriggerDevice = new DEVICE_STRUCT(true);
            CFAceessFolderArr = new byte[8];
            // This replaces the 8-byte array allocated above; the literal is exactly 8 ASCII
            // bytes, so the SizeConst length still holds, with no terminator.
            CFAceessFolderArr = Encoding.ASCII.GetBytes("HGDATA01");
            USBSettings = 0x00;
            Dummy1 = 0x00;
            // The popup screen number defaults to 1, in line with the default screen numbering
            // elsewhere.
            PopupScreenNo = 1;
            CordinateX = 0x00;
            CordinateY = 0x00;
        }
    }

    /// <summary>
    /// File detail range structure for V02.11
    /// </summary>
    public struct FILEDETAILRANGE_STRUCT
    {
        /// <summary>
        /// Fixed text fields of 52, 44 and 44 bytes, NUL-filled by default so unused tails read as
        /// empty.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)]
        public byte[] ProjectNameArr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public byte[] CommentsArr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public byte[] UserArr;

        /// <summary>
        /// Refer ModifiedInfo enumeration
        /// </summary>
        public int Modified;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public FILEDETAILRANGE_STRUCT(bool test)
        {
            ProjectNameArr = new byte[52];
            for (var intCounter = 0; intCounter < ProjectNameArr.Length; intCounter++)
            {
                ProjectNameArr[intCounter] = Convert.ToByte('\0');
            }
            CommentsArr = new byte[44];
            for (var intCounter = 0; intCounter < CommentsArr.Length; intCounter++)
            {
                CommentsArr[intCounter] = Convert.ToByte('\0');
            }
            UserArr = new byte[44];
            for (var intCounter = 0; intCounter < UserArr.Length; intCounter++)
            {
                UserArr[intCounter] = Convert.ToByte('\0');
            }
            Modified = 0;
        }
    }

    /// <summary>
    /// Multi language structure V02.11
    /// </summary>
    public struct MULTI_LANGUAGE_STRUCT
    {
        /// <summary>
        /// Switch Multi language
        /// 1:Enable,0: Disable
        /// </summary>
        public byte SwitchLanguage;

        /// <summary>
        /// Number of languages
        /// </summary>
        public byte NoOfLang;

        /// <summary>
        /// Initial language
        /// </summary>
        public byte InitialLang;

        /// <summary>
        /// For v03.002 - (Used to store OI parity. Xscroll value had been removed)
        /// </summary>
        public char Dummy;

        /// <summary>
        /// Device cordinate to switch language
        /// </summary>
        public DEVICE_STRUCT DeviceStruct;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public MULTI_LANGUAGE_STRUCT(bool test)
        {
            SwitchLanguage = 0x00;
            NoOfLang = 1;
            InitialLang = 1;
            // A char is 2 bytes in managed code; its marshalled width depends on the struct's
            // CharSet, which affects the offset of DeviceStruct.
            Dummy = Convert.ToChar(0x00);
            DeviceStruct = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// Project security structure, used for V02.11, v03.001, v3.110
    /// </summary>
    public struct PASSWORD_STRUCT
    {
        /// <summary>
        /// Holds the size of the password range in bytes; the constructor starts it at zero for the
        /// caller to fill in.
        /// </summary>
        public uint PasswordRangeSize;

        /// <summary>
        /// Refer PSWDOPTION enumeration
        /// </summary>
        public byte Option;

        /// <summary>
        /// Refer PSWDINITIAL
        /// Used for V2.157 and above
        /// </summary>
        public byte Option2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy;

        public byte NumberOfUsers;

        public byte DefaultUser;

        /// <summary>
        /// Time out setting in minutes
        /// </summary>
        public byte TimeOut;

        /// <summary>
        /// Change Password Using
        /// </summary>
        public DEVICE_STRUCT ChangeDevice;

        /// <summary>
        /// Security status from initial setting
        /// </summary>
        public DEVICE_STRUCT StatusDevice;

        /// <summary>
        /// Used user authentication from initial stting
        /// </summary>
        public DEVICE_STRUCT ReportDevice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ArrayProjectOpenPassword;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public PASSWORD_STRUCT(bool test)
        {
            PasswordRangeSize = 0;
            // 0x14 is the default option flag set, shared with PASSWORD_STRUCT_NEW.
            Option = 0x14;
            //To store pass code in model flash , but not subscribe to DLL
            //If you are older version structure and old V303,this is dummy (2.20)
            Option2 = 0x00;
            Dummy = new byte[3];
            // Three bytes, matching the Dummy SizeConst.
            for (int intCounter = 0; intCounter < 3; intCounter++)
                Dummy[intCounter] = 0;
            ArrayProjectOpenPassword = new byte[16];
            for (var intCounter = 0; intCounter < ArrayProjectOpenPassword.Length; intCounter++)
            {
                ArrayProjectOpenPassword[intCounter] = Convert.ToByte('\0');
            }
            NumberOfUsers = 0x01;
            DefaultUser = 0x00;
            // Idle timeout defaults to 5 minutes.
            TimeOut = 0x05;
            ChangeDevice = new DEVICE_STRUCT(true);
            StatusDevice = new DEVICE_STRUCT(true);
            ReportDevice = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// Project security structure, used for v03.320
    /// </summary>
    public struct PASSWORD_STRUCT_NEW
    {
        public uint PasswordRangeSize;

        /// <summary>
        /// Refer PSWDOPTION enumeration
        /// </summary>
        public byte Option;

        /// <summary>
        /// "To store pass code in model flash , but not subscribe to DLL
        /// If you are older version structure and old V303,this is dummy (2.20)
        /// Used for V2.157 and above"
        /// </summary>
        public byte Option2;

        /// <summary>
        /// Two padding bytes after Option and Option2 keep the password array 4-byte aligned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Dummy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ArrayProjectOpenPassword;
        /// <summary>
        /// Number of users.
        /// </summary>
        public byte NumberOfUsers;

        public byte DefaultUser;

        /// <summary>
        /// Idle time in minutes
        /// </summary>
        public byte TimeOut;

        /// <summary>
        /// Dummy(1) Byte Alignment
        /// </summary>
        public byte Dummy1;

        public DEVICE_STRUCT StoreUserByDevice;
         /// <summary>
         /// Store passward and settings in device
         /// </summary>
        public DEVICE_STRUCT StoreSecuritySettingInDevice;
        public DEVICE_STRUCT ChangeDevice;
        public DEVICE_STRUCT StatusDevice;
        public DEVICE_STRUCT ReportDevice;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public PASSWORD_STRUCT_NEW(bool test)
        {
            PasswordRangeSize = 0;
            Option = 0x14;
            // The newer layout defaults Option2 to 0x04, where PASSWORD_STRUCT uses zero.
            Option2 = 0x04;
            // A new byte array is already all zeros, so it needs no fill loop.
            Dummy = new byte[2];
            ArrayProjectOpenPassword = new byte[16];
            for (var intCounter = 0; intCounter < ArrayProjectOpenPassword.Length; intCounter++)
            {
                ArrayProjectOpenPassword[intCounter] = Convert.ToByte('\0');
            }
            NumberOfUsers = 0x01;
            DefaultUser = 0x00;
            TimeOut = 0x05;
            Dummy1 = 0x00;
            StoreUserByDevice = new DEVICE_STRUCT(true);
            StoreSecuritySettingInDevice = new DEVICE_STRUCT(true);
            ChangeDevice = new DEVICE_STRUCT(true);
            StatusDevice = new DEVICE_STRUCT(true);
            ReportDevice = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// User info structure for security V02.11,v03.001,3.110
    /// </summary>
    public struct USERINFO_STRUCT
    {
        /// <summary>
        /// The 8-byte name and 16-byte password are stored as fixed NUL-padded byte fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ArrUserName;

        /// <summary>
        /// Used to separate username and password
        /// </summary>
        public byte Terminator;

        public byte UserNo;

        /// <summary>
        /// Refer USERGROUP enumeration
        /// </summary>
        public short Group;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ArrPswd;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public USERINFO_STRUCT(bool test)
        {
            ArrUserName = new byte[8];
            for (var intCounter = 0; intCounter < ArrUserName.Length; intCounter++)
            {
                ArrUserName[intCounter] = Convert.ToByte('\0');
            }
            Terminator = 0x00;
            UserNo = 0x00;
            Group = 0x00;
            ArrPswd = new byte[16];
            for (var intCounter = 0; intCounter < ArrPswd.Length; intCounter++)
            {
                ArrPswd[intCounter] = Convert.ToByte('\0');
            }
        }


        /// <summary>
        /// Deep copy: new arrays are allocated and filled byte by byte, so the copy shares no
        /// arrays with its source. Source arrays shorter than 8 or 16 bytes throw.
        /// </summary>
        public USERINFO_STRUCT(USERINFO_STRUCT userinforStruct)
        {
            ArrUserName = new byte[8];
            for (var intCounter = 0; intCounter < ArrUserName.Length;  intCounter++)
            {
                ArrUserName[intCounter] = userinforStruct.ArrUserName[intCounter];
            }
            Terminator = userinforStruct.Terminator;
            UserNo = userinforStruct.UserNo;
            Group = userinforStruct.Group;
            ArrPswd = new byte[16];
            for (var intCounter = 0; intCounter < ArrPswd.Length; intCounter++)
            {
                ArrPswd[intCounter] = userinforStruct.ArrPswd[intCounter];
            }
        }
    }

    /// <summary>
    /// Extension unit index table structure for V01.10
    /// </summary>
    public struct EXPANSION_UNIT_INDEX_TABLE_RANGE
    {
        /// <summary>
        /// Option settings
        /// 0:Not perform a check of the scrip startup condition
        /// 1:Startup the number of measured rungs for checking the condition startup.
        /// The scrip is not started though the condition might be satisfied if it doesn't continue.
        /// </summary>
        public byte OptionSettings;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Dummy2;

        /// <summary>
        /// Script number
        /// Set when the script inside the extension unit itself is specified with multi-task trigger.
        /// </summary>
        public short ScriptID;

        public short CyclicTime;

        /// <summary>
        /// A char array marshals at 1 or 2 bytes per element depending on CharSet, which changes
        /// the struct size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] Dummy3;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="test">For empty structure</param>
        public EXPANSION_UNIT_INDEX_TABLE_RANGE(bool test)
        {
            OptionSettings = 0x00;
            Dummy2 = new byte[3];
            for (int intCounter = 0; intCounter < 3; intCounter++)
                Dummy2[intCounter] = 0;
            // Defaults to script 1 with a cyclic time of 10 (0x000A).
            ScriptID = 0x0001;
            CyclicTime = 0x000A;
            Dummy3 = new char[32];
            for (int intCounter = 0; intCounter < 32; intCounter++)
                Dummy3[intCounter] = '\0';
        }
    }
}
