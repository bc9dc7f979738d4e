/*
 * Holds the receive and transmit settings of a configuration range; every field is a byte except
 * the 16-bit CommandBytes.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    public struct CONFIGURATION_DATA_RANGE_STRUCT
    {
        public byte RxDTimeOut;
        public byte TransmitWait;
        public short CommandBytes;
        public byte RxDOption;
        public byte RxDStartDelimiter;
        public byte RxDEndDelimiter;
        public byte BCCDigit;
    }
}
