using System.Runtime.InteropServices;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Sizes of the security section of the project file: 16 user slots and 16 groups, 16-byte
    /// names and passwords; files before 1.8.0 store 8-byte user names.
    /// </summary>
    public static class CONSTANTS
    {
        public const int MAX_USERS = 16;
        public const int MAX_GROUP = 16;
        public const int MAX_USER_NAME_LENGTH = 16;
        public const int MAX_PASSWORD_LENGTH = 16;
        public const int MAX_OPEN_PASSWORD_LENGTH = 16;
        public const int MAX_USER_NAME_LENGTH_V176 = 8;
        public const int MAX_PASSWORD_LENGTH_V176 = 16;
    }

    /// <summary>
    /// Counts shared by the readers and writers of the project file.
    /// </summary>
    public static class COMMON_CONST
    {
        /// <summary>
        /// User slots written back; the same count as CONSTANTS.MAX_USERS.
        /// </summary>
        public const int USER_COUNT = CONSTANTS.MAX_USERS;
    }

    /// <summary>
    /// Number of global scripts set in the project.
    /// </summary>
    public struct PROJECTSCRIPTRANGE_STRUCT
    {
        public short ScriptNo;
        public short Dummy;

        public PROJECTSCRIPTRANGE_STRUCT(bool test)
        {
            ScriptNo = 0;
            Dummy = 0;
        }
    }

    /// <summary>
    /// One global script: its number, its flags and its trigger.
    /// </summary>
    public struct PROJECTSCRIPTRANGE_STRUCT2
    {
        public short ScriptID;
        public short ScriptFlag;
        public TRIGGERDATA TriggerData;
    }

    /// <summary>
    /// Names of the 16 user groups, 16 bytes each.
    /// </summary>
    public struct GROUP_NAME_STRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp1NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp2NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp3NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp4NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp5NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp6NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp7NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp8NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp9NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp10NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp11NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp12NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp13NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp14NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp15NameArr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Grp16NameArr;

        public GROUP_NAME_STRUCT(bool test)
        {
            Grp1NameArr = new byte[16];
            Grp2NameArr = new byte[16];
            Grp3NameArr = new byte[16];
            Grp4NameArr = new byte[16];
            Grp5NameArr = new byte[16];
            Grp6NameArr = new byte[16];
            Grp7NameArr = new byte[16];
            Grp8NameArr = new byte[16];
            Grp9NameArr = new byte[16];
            Grp10NameArr = new byte[16];
            Grp11NameArr = new byte[16];
            Grp12NameArr = new byte[16];
            Grp13NameArr = new byte[16];
            Grp14NameArr = new byte[16];
            Grp15NameArr = new byte[16];
            Grp16NameArr = new byte[16];
        }
    }

    /// <summary>
    /// User slot of the V1.12 security section: 16-byte name, terminator, user number, group and
    /// 16-byte password.
    /// </summary>
    public struct USERINFO_STRUCT_V0112
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ArrUserName;
        public byte Terminator;
        public byte UserNo;
        public short Group;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ArrPswd;
    }
}
