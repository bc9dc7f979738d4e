
/*
 * Defines a data-copy column enum, a width constant, and lower and upper bounds for the binary,
 * BCD and float value ranges, all held as literals.
 */
namespace WindOINV3.CDC
{
    public enum DataCopyColumns
    {
        Number,
        Function,
        Name,
        TriggerType,
        TriggerDevice,
        /// <summary>
        /// TotalCount takes the value 5, equal to the number of members before it.
        /// </summary>
        TotalCount
    }

    public static class DataLogDisplayConstants
    {
        public const int MaxWidth = 40;
    }

    public static class DataTypeValueRange
    {
        public const int ID_Bin16Plus_LOWER_VALUE = 0;
        public const int ID_Bin16Plus_UPPER_VALUE = 65535;

        public const int ID_Bin32Plus_LOWER_VALUE = 0;
        /// <summary>
        /// Declared uint because 4294967295 exceeds int.MaxValue; its lower partner stays int.
        /// </summary>
        public const uint ID_Bin32Plus_UPPER_VALUE = 4294967295;

        public const int ID_Bin16PlusMinus_LOWER_VALUE = -32768;
        public const int ID_Bin16PlusMinus_UPPER_VALUE = 32767;

        /// <summary>
        /// The lower bound is int.MinValue plus one, so int.MinValue itself lies below this range.
        /// </summary>
        public const int ID_Bin32PlusMinus_LOWER_VALUE = -2147483647;
        public const int ID_Bin32PlusMinus_UPPER_VALUE = 2147483647;

        public const int ID_BCD4Plus_LOWER_VALUE = 0;
        public const int ID_BCD4Plus_UPPER_VALUE = 9999;

        /// <summary>
        /// The signed BCD ranges are asymmetric: -999 to 9999 here and -9999999 to 99999999 for
        /// BCD8, the same pair the FLOAT32 bounds reuse.
        /// </summary>
        public const int ID_BCD4PlusMinus_LOWER_VALUE = -999;
        public const int ID_BCD4PlusMinus_UPPER_VALUE = 9999;

        public const int ID_BCD8Plus_LOWER_VALUE = 0;
        public const int ID_BCD8Plus_UPPER_VALUE = 99999999;

        public const int ID_BCD8PlusMinus_LOWER_VALUE = -9999999;
        public const int ID_BCD8PlusMinus_UPPER_VALUE = 99999999;

        public const int ID_FLOAT32_LOWER_VALUE = -9999999;
        public const int ID_FLOAT32_UPPER_VALUE = 99999999;

        /// <summary>
        /// Doubles close to the largest finite and the smallest normal single-precision magnitudes,
        /// given with each sign.
        /// </summary>
        public const double ID_FLOAT32_NEGATIVE_OVERFLOW = -3.4e+38;
        public const double ID_FLOAT32_NEGATIVE_UNDERFLOW = -1.18e-38;

        public const double ID_FLOAT32_POSITIVE_OVERFLOW = 3.4e+38;
        public const double ID_FLOAT32_POSITIVE_UNDERFLOW = 1.18e-38;
    }
}
