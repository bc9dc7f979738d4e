using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Serial port configuration range of the project file: 12 bytes, of which the last three
    /// bytes hold the logo and glove mode settings and one byte of padding.
    /// </summary>
    public struct SERIALPORT_CONFGRANGE_STRUCT
    {
        public short PictureData;
        public short Reserve;
        public byte KindofTouchsound;
        public byte Dummy1;
        public short SoundID;
        public byte ShowScriptError;
        public byte UseLogoPicture;
        public byte EnableGloveMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] DummyArr;

        public SERIALPORT_CONFGRANGE_STRUCT(bool test)
            : this()
        {
            DummyArr = new byte[1];
        }
    }

    /// <summary>
    /// Number of global scripts set in the project.
    /// </summary>
    public struct PROJECTSCRIPTRANGE_STRUCT
    {
        public short ScriptNo;
        public short dummy;

        public PROJECTSCRIPTRANGE_STRUCT(bool test)
            : this()
        {
            // The writer writes all 16 global script slots; the reader reads as many as this count.
            ScriptNo = 16;
        }
    }

    /// <summary>
    /// One global script: its number, its flags and its trigger.
    /// </summary>
    public struct PROJECTSCRIPTRANGE_STRUCT2
    {
        public short scriptID;
        public short scriptFlag;
        public TRIGGERDATA triggerData;

        public PROJECTSCRIPTRANGE_STRUCT2(bool test)
            : this()
        {
            triggerData = new TRIGGERDATA(false);
        }
    }

    /// <summary>
    /// Fixed part of the password range: options, the project open password, the user count and
    /// time-out, and the devices that store and report the user.
    /// </summary>
    public struct PASSWORD_STRUCT
    {
        public uint PasswordRangeSize;
        public byte Option;
        public byte Option2;
        public short DefaultPasswordInputScreen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ArrayProjectOpenPassword;
        public byte NumberOfUsers;
        public byte DefaultUser;
        public byte TimeOut;
        public byte Dummy2;
        public DEVICE_STRUCT StoreUserNameTopDevice;
        public DEVICE_STRUCT StoreSecuritySettingsTopDevice;
        public DEVICE_STRUCT ChangeDevice;
        public DEVICE_STRUCT StatusDevice;
        public DEVICE_STRUCT ReportDevice;

        public PASSWORD_STRUCT(bool test)
            : this()
        {
            Option = 0x14;
            Option2 = 0x04;
            ArrayProjectOpenPassword = new byte[16];
            NumberOfUsers = 0x01;
            DefaultUser = 0x00;
            TimeOut = 0x05;
            StoreUserNameTopDevice = new DEVICE_STRUCT(true);
            StoreSecuritySettingsTopDevice = new DEVICE_STRUCT(true);
            ChangeDevice = new DEVICE_STRUCT(true);
            StatusDevice = new DEVICE_STRUCT(true);
            ReportDevice = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// One user slot of the password range: name, terminator, user number, the bit mask of the
    /// user's groups and the password, 36 bytes.
    /// </summary>
    public struct USERINFO_STRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] arrUserName;
        public byte Terminator;
        public byte UserNo;
        public short Group;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] arrPswd;
    }

    /// <summary>
    /// One security group: its name and its access privileges.
    /// </summary>
    public struct GROUP_STRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] GroupName;
        public int GroupAuthority;
    }

    /// <summary>
    /// The 16 security groups of the password range; slot 0 is the group of no security.
    /// </summary>
    public struct GROUP_INFO_STRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public GROUP_STRUCT[] Group;

        public GROUP_INFO_STRUCT(bool test)
            : this()
        {
            Group = new GROUP_STRUCT[16];
            for (int index = 0; index < Group.Length; index++)
            {
                Group[index].GroupName = new byte[16];
            }
        }
    }
}
