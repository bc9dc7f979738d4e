namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Holds a byte after bit updates, together with whether the byte is real or dummy data and
    /// whether setting the bits changed its value.
    /// </summary>
    public class ByteInfoBase
    {
        private byte updatedByte;
        private bool isRealData;
        private bool isByteValueDifferAfterBitSetting;

        public ByteInfoBase(bool isRealData, bool isByteValueDifferAfterBitSetting,byte updatedByte)
        {
            this.isRealData = isRealData;
            this.isByteValueDifferAfterBitSetting = isByteValueDifferAfterBitSetting;
            this.updatedByte = updatedByte;
        }

        /// <summary>
        /// Updated byte value which contain the bit changes
        /// </summary>
        public byte UpdatedByte
        {
            get { return updatedByte; }
            set { updatedByte = value; }
        }

        /// <summary>
        /// Whether this is a real data or dummy data
        /// </summary>
        public bool IsRealData
        {
            get { return isRealData; }
            set { isRealData = value; }
        }

        /// <summary>
        /// After updating the bits with real value if the byte value differs
        /// </summary>
        public bool IsByteValueDifferAfterBitSetting
        {
            get { return isByteValueDifferAfterBitSetting; }
            set { isByteValueDifferAfterBitSetting = value; }
        }

    }
}
