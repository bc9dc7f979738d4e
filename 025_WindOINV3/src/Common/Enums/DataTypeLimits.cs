/*
 * Numeric bounds for device data types, plus double limits for 32-bit floating point values. The
 * integer bounds are all typed Int64 so that the unsigned 32-bit maximum 4294967295, which is
 * beyond int's range, still fits.
 */
using System;

namespace WindOINV3.Common.Enums
{
    public class DataTypeLimits
    {
        public const Int64 WNV_BIN32_PLUS_MINUS_LOWER_VALUE = -2147483647;
        public const Int64 WNV_BIN32_PLUS_MINUS_UPPER_VALUE = 2147483647;
        public const Int64 ID_BIN16_PLUS_LOWER_VALUE = 0;
        public const Int64 ID_BIN16_PLUS_UPPER_VALUE = 65535;
        public const Int64 ID_BIN32_PLUS_LOWER_VALUE = 0;
        public const Int64 ID_BIN32_PLUS_UPPER_VALUE = 4294967295;
        public const Int64 ID_BIN16_PLUS_MINUS_LOWER_VALUE = -32768;
        public const Int64 ID_BIN16_PLUS_MINUS_UPPER_VALUE = 32767;
        public const Int64 WNV_BCD4_PLUS_LOWER_VALUE = 0;
        public const Int64 WNV_BCD4_PLUS_UPPER_VALUE = 9999;
        /// <summary>
        /// The signed BCD ranges keep one digit fewer on the negative side: -999 against 9999 here,
        /// and -9999999 against 99999999 for BCD8 below.
        /// </summary>
        public const Int64 WNV_BCD4_PLUS_MINUS_LOWER_VALUE = -999;
        public const Int64 WNV_BCD4_PLUS_MINUS_UPPER_VALUE = 9999;
        public const Int64 WNV_BCD8_PLUS_LOWER_VALUE = 0;
        public const Int64 WNV_BCD8_Plus_UPPER_VALUE = 99999999;
        public const Int64 WNV_BCD8_PLUS_MINUS_LOWER_VALUE = -9999999;
        public const Int64 WNV_BCD8_PLUS_MINUS_UPPER_VALUE = 99999999;

        /// <summary>
        /// These integer bounds repeat the signed BCD8 pair. The doubles below are the magnitude
        /// limits of a 32-bit float: about 3.40e+38 at the top and the smallest normal value,
        /// 1.18e-38.
        /// </summary>
        public const Int64 WNV_FLOAT32_LOWER_VALUE = -9999999;
        public const Int64 WNV_FLOAT32_UPPER_VALUE = 99999999;
        public const double WNV_FLOAT32_NEGATIVE_OVERFLOW = -3.40e+38;
        public const double WNV_FLOAT32_NEGATIVE_UNDERFLOW = -1.18e-38;
        public const double WNV_FLOAT32_POSITIVE_OVERFLOW = 3.40e+38;
        public const double WNV_FLOAT32_POSITIVE_UNDERFLOW = 1.18e-38;
    }
}
