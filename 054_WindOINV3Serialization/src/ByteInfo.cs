/*
 * Holds one encoded token for the bitmap compressor: whether it is a literal byte or a run count,
 * the byte written to the compressed file, and whether setting its marker bit changed the value.
 */
namespace WindOINV3.Serialization
{
    public class ByteInfo
    {
        bool isRealData;
        /// <summary>
        /// True when the marker bit was clear in the source value; the compressor then leaves this
        /// token's bit in the flag byte clear.
        /// </summary>
        bool isByteValueDifferAfterBitSetting;
        byte updatedByte;


        public ByteInfo(bool isRealData, bool isByteValueDifferAfterBitSetting, byte updatedByte)
        {
            this.isRealData = isRealData;
            this.isByteValueDifferAfterBitSetting = isByteValueDifferAfterBitSetting;
            this.updatedByte = updatedByte;
        }
       public byte UpdatedByte
        {
            get { return updatedByte; }
            set { updatedByte = value; }
        }
        public bool IsRealData
        {
            get { return isRealData; }
            set { isRealData = value; }
        }
        public bool IsByteValueDifferAfterBitSetting
        {
            get { return isByteValueDifferAfterBitSetting; }
            set { isByteValueDifferAfterBitSetting = value; }
        }
    }
}
