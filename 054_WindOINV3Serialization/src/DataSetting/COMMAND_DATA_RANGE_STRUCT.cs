using System;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization.DataSetting
{
    /// <summary>
    /// Index block stored ahead of each sub-command string: the command data index and two bytes
    /// of padding (4 bytes in all).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COMMAND_DATA_RANGE_STRUCT
    {
        public short m_nCommandDataIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] m_byArrCommandDummy;

        #region Constructor

        public COMMAND_DATA_RANGE_STRUCT(bool dummy)
            : this()
        {
            this.m_nCommandDataIndex = 0;
            this.m_byArrCommandDummy = new byte[2];
        }

        #endregion
    }
}
