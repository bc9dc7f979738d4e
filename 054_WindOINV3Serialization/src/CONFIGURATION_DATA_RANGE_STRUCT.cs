using System;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Configuration record of a TxD/RxD command; field order and types define the layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CONFIGURATION_DATA_RANGE_STRUCT
    {
        public byte m_byRxDTimeOut;
        public byte m_byTransmitWait;
        public short m_nCommandBytes;
        public byte m_byRxDOption;
        public byte m_byRxDStartDelimiter;
        public byte m_byRxDEndDelimiter;
        public byte m_byBCCDigit;
    }
}
