namespace WindOINV3.Common
{
    /// <summary>
    /// The default range 0 to 100 appears twice: as ints for IP and as strings for Float32.
    /// </summary>
    public class DataOverTabConstants
    {
        /// <summary>
        /// Hexa Decimal Value
        /// </summary>
        public const string HEXVALUE = "X";
        /// <summary>
        /// IPDefaultValue is Min
        /// </summary>
        public const int IPMINIMUM = 0;
        /// <summary>
        /// IPDefaultValue is Max
        /// </summary>
        public const int IPMAXIMUM = 100;
        /// <summary>
        /// Min Default Value
        /// </summary>
        public const string MIN_FLOAT32_DEFAULT_VALUE = "0";
        /// <summary>
        /// Max Default Value
        /// </summary>
        public const string MAX_FLOAT32_DEFAULT_VALUE = "100";
    }
}
