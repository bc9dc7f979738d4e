using System;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Index table entry of a TxD/RxD command: its number, its type and the offset of its
    /// setting data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct INDEX_TABLE_RANGE_STRUCT
    {
        public short m_nTxDRxDNo;
        public short m_nTxDRxDType;
        public uint m_uiSettingDataPointer;

        #region Constructor

        public INDEX_TABLE_RANGE_STRUCT(bool dummy)
            : this()
        {
            this.m_nTxDRxDNo = 0;
            this.m_nTxDRxDType = 0;
            this.m_uiSettingDataPointer = 0;
        }

        #endregion
    }
}
