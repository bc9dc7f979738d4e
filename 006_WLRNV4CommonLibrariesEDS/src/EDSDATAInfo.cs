/*
 * Four switch lookups over EnumEDSDataType give the value type a parameter's values are read as,
 * the size in bytes, and default lower and upper bounds as decimal. The lookups are independent of
 * each other and need no call order. Any code a switch does not name falls to its default, which
 * is typeof(string) for the type and 0 for the size and the bounds.
 */
using System;

namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// Facts about the EDS data types: the value type that a parameter's limits and default are
    /// read as, the size in bytes, and the range of the numeric types. Types read as text (times,
    /// variable strings, paths and unknown codes) have no fixed size and give 0.
    /// </summary>
    public static class EDSDATAInfo
    {
        /// <summary>
        /// Signed integers map to the signed CLR type of the same width. Unsigned integers, bit
        /// strings and the STRING, SHORT_STRING, STRING2 and ENGUNIT codes map to the unsigned
        /// type, and REAL maps to float. LREAL, the date and time codes, STRINGN, STRINGI and EPATH
        /// fall to string.
        /// </summary>
        public static Type GetDataType(EnumEDSDataType dataType)
        {
            switch (dataType)
            {
                case EnumEDSDataType.SINT:
                    return typeof(sbyte);
                case EnumEDSDataType.INT:
                    return typeof(short);
                case EnumEDSDataType.DINT:
                    return typeof(int);
                case EnumEDSDataType.LINT:
                    return typeof(long);
                case EnumEDSDataType.BOOL:
                case EnumEDSDataType.USINT:
                case EnumEDSDataType.STRING:
                case EnumEDSDataType.BYTE:
                case EnumEDSDataType.SHORT_STRING:
                    return typeof(byte);
                case EnumEDSDataType.UINT:
                case EnumEDSDataType.WORD:
                case EnumEDSDataType.STRING2:
                case EnumEDSDataType.ENGUNIT:
                    return typeof(ushort);
                case EnumEDSDataType.UDINT:
                case EnumEDSDataType.DWORD:
                    return typeof(uint);
                case EnumEDSDataType.ULINT:
                case EnumEDSDataType.LWORD:
                    return typeof(ulong);
                case EnumEDSDataType.REAL:
                    return typeof(float);
                default:
                    return typeof(string);
            }
        }

        /// <summary>
        /// Sizes are set apart from GetDataType: the date and time codes and LREAL have fixed sizes
        /// here, for example DATE_AND_TIME 6 and LTIME 8, though GetDataType reads them as string.
        /// Only STRINGN, EPATH, STRINGI, NotSpecified and UnDefinedByteData give 0.
        /// </summary>
        public static int GetDataSize(EnumEDSDataType dataType)
        {
            switch (dataType)
            {
                case EnumEDSDataType.BOOL:
                case EnumEDSDataType.SINT:
                case EnumEDSDataType.USINT:
                case EnumEDSDataType.STRING:
                case EnumEDSDataType.BYTE:
                case EnumEDSDataType.SHORT_STRING:
                    return 1;
                case EnumEDSDataType.INT:
                case EnumEDSDataType.UINT:
                case EnumEDSDataType.WORD:
                case EnumEDSDataType.STRING2:
                case EnumEDSDataType.ENGUNIT:
                case EnumEDSDataType.DATE:
                case EnumEDSDataType.ITIME:
                    return 2;
                case EnumEDSDataType.DINT:
                case EnumEDSDataType.UDINT:
                case EnumEDSDataType.DWORD:
                case EnumEDSDataType.REAL:
                case EnumEDSDataType.STIME:
                case EnumEDSDataType.TIME_OF_DAY:
                case EnumEDSDataType.FTIME:
                case EnumEDSDataType.TIME:
                    return 4;
                case EnumEDSDataType.DATE_AND_TIME:
                    return 6;
                case EnumEDSDataType.LINT:
                case EnumEDSDataType.ULINT:
                case EnumEDSDataType.LWORD:
                case EnumEDSDataType.LREAL:
                case EnumEDSDataType.LTIME:
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unsigned types, BOOL and every code not listed give 0, so UDINT, for example, runs from
        /// 0 to uint.MaxValue.
        /// </summary>
        public static decimal GetDefaultMinValue(EnumEDSDataType dataType)
        {
            switch (dataType)
            {
                case EnumEDSDataType.SINT:
                    return sbyte.MinValue;
                case EnumEDSDataType.INT:
                    return short.MinValue;
                case EnumEDSDataType.DINT:
                    return int.MinValue;
                case EnumEDSDataType.LINT:
                    return long.MinValue;
                case EnumEDSDataType.REAL:
                    // float.MinValue, about -3.4e38, lies outside decimal's range of about
                    // ±7.9e28, so REAL gets decimal's own limit, the widest bound a decimal can
                    // hold.
                    return decimal.MinValue;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Codes with no entry here, such as LREAL, the time codes and STRINGN, get 0 for both
        /// bounds.
        /// </summary>
        public static decimal GetDefaultMaxValue(EnumEDSDataType dataType)
        {
            switch (dataType)
            {
                case EnumEDSDataType.BOOL:
                    return 1;
                case EnumEDSDataType.SINT:
                    return sbyte.MaxValue;
                case EnumEDSDataType.INT:
                    return short.MaxValue;
                case EnumEDSDataType.DINT:
                    return int.MaxValue;
                case EnumEDSDataType.LINT:
                    return long.MaxValue;
                case EnumEDSDataType.USINT:
                case EnumEDSDataType.STRING:
                case EnumEDSDataType.BYTE:
                case EnumEDSDataType.SHORT_STRING:
                    return byte.MaxValue;
                case EnumEDSDataType.UINT:
                case EnumEDSDataType.WORD:
                case EnumEDSDataType.STRING2:
                case EnumEDSDataType.ENGUNIT:
                    return ushort.MaxValue;
                case EnumEDSDataType.UDINT:
                case EnumEDSDataType.DWORD:
                    return uint.MaxValue;
                case EnumEDSDataType.ULINT:
                case EnumEDSDataType.LWORD:
                    // decimal holds 96-bit integers, so ulong.MaxValue, 18446744073709551615,
                    // converts without loss.
                    return ulong.MaxValue;
                case EnumEDSDataType.REAL:
                    return decimal.MaxValue;
                default:
                    return 0;
            }
        }
    }
}
