/*
 * Converts EDS data between text, typed values and bit-packed byte buffers, and sorts EDS data
 * types into editor kinds and size classes. Text cells become typed values through GetValueBase or
 * ParseValue, which both try decimal first and then hexadecimal via CutHexHeader. ConvertToString
 * turns values back into decimal or "0x"-prefixed text. ReadToByteArray and WriteToByteArray move
 * values of any bit offset and bit width in and out of a byte buffer, using MakeBitMask and
 * SizeMaskByteArray to keep bits outside the requested width at zero. The class keeps no state of
 * its own; only the target-config and byte-conversion methods query the EDSDataManager and
 * EDSManager singletons.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;


namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// EDSDATAHelper Class
    /// </summary>  
    static public class EDSDATAHelper
    {
        #region T GetValueBase< T >( int offset, List<string> listData )
        /// <summary>
        /// Typed wrapper over the Type-based GetValueBase. An empty cell, an offset past the end,
        /// an unsupported type or any exception (for example, a negative offset indexing the list)
        /// yields default(T) instead of throwing.
        /// </summary>
        public static T GetValueBase<T>(int offset, List<string> listData)
        {
            T result = default(T);
            try
            {
                object data = GetValueBase(offset, listData, typeof(T));
                // The result is unboxed to T, so for T = int? a boxed int comes back as a filled
                // int?. A null result leaves default(T), which is null for nullable T and 0 for
                // int.
                if (data != null)
                    result = (T)data;
                return result;
            }
            catch { return default(T); }
        }
        #endregion

        #region static public string CutHexHeader( string strValue )
        /// <summary>
        /// Strips every space, CR, LF and tab, then drops a leading lowercase "0x", so " 0x1F\r\n"
        /// becomes "1F". An uppercase "0X" prefix is kept, and the hex parse that follows then
        /// fails on the 'X'.
        /// </summary>
        static public string CutHexHeader(string strValue)
        {
            strValue = strValue.Replace(" ", "");
            strValue = strValue.Replace("\r", "");
            strValue = strValue.Replace("\n", "");
            strValue = strValue.Replace("\t", "");
            // The prefix is removed only when more text follows it, so a bare "0x" is returned
            // unchanged rather than as an empty string.
            if (2 < strValue.Length)
            {
                if (strValue[0] == '0' && strValue[1] == 'x')
                {
                    strValue = strValue.Substring(2);
                }
            }
            return strValue;
        }
        #endregion

        #region static public object GetValueBase( int offset, List<string> listData, Type dataType )
        /// <summary>
        /// Reads the cell at offset and converts it to dataType. It returns null when the offset is
        /// past the end, the cell is null or empty, the text does not parse, or the type is not
        /// string, bool, float or one of the eight integer types.
        /// </summary>
        static public object GetValueBase(int offset, List<string> listData, Type dataType)
        {
            object result = null;
            // Nullable targets are unwrapped first, so int? is parsed exactly like int.
            Type nullabletype = Nullable.GetUnderlyingType(dataType);
            if (nullabletype != null)
                dataType = nullabletype;

            // Only the upper bound is checked; a negative offset reaches the list indexer and
            // throws.
            if (offset < listData.Count)
            {
                string strValue = listData[offset];
                if (false == string.IsNullOrEmpty(strValue))
                {
                    if (dataType == typeof(string))
                    {
                        result = strValue;
                    }
                    else if (dataType == typeof(bool))
                    {
                        bool data = false;
                        // bool.TryParse accepts "true"/"false" in any letter case. Of the
                        // remaining text, only "0" gives false; "1", "yes" or "off" all give true.
                        if (true == bool.TryParse(strValue, out data))
                        {
                            result = data;
                        }
                        else if (strValue == "0")
                        {
                            result = (bool)false;
                        }
                        else
                        {
                            result = (bool)true;
                        }

                    }
                    else if (dataType == typeof(sbyte))
                    {
                        sbyte data;
                        // Each integer branch tries a plain decimal parse in the current culture
                        // first, then a hex parse of the CutHexHeader text. "10" gives 10, not 16;
                        // "0x1F" fails as decimal and then gives 31; "FF" gives 255 as byte but
                        // fails as sbyte, because FF is out of sbyte range.
                        if (true == sbyte.TryParse(strValue, out data)
                            || true == sbyte.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(short))
                    {
                        short data;
                        if (true == short.TryParse(strValue, out data)
                            || true == short.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(int))
                    {
                        int data;
                        if (true == int.TryParse(strValue, out data)
                            || true == int.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(long))
                    {
                        long data;
                        if (true == long.TryParse(strValue, out data)
                            || true == long.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(byte))
                    {
                        byte data;
                        if (true == byte.TryParse(strValue, out data)
                            || true == byte.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(ushort))
                    {
                        ushort data;
                        if (true == ushort.TryParse(strValue, out data)
                            || true == ushort.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(uint))
                    {
                        uint data;
                        if (true == uint.TryParse(strValue, out data)
                            || true == uint.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(ulong))
                    {
                        ulong data;
                        if (true == ulong.TryParse(strValue, out data)
                            || true == ulong.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                        {
                            result = data;
                        }
                    }
                    else if (dataType == typeof(float))
                    {
                        float data;
                        // Floats are parsed only as decimal text with the invariant culture, so
                        // "1.5" works on any locale and hex text gives null.
                        if (float.TryParse(strValue, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out data))
                        {
                            result = data;
                        }
                    }
                }
            }
            // A null result here covers both "no value" and "unparsable value"; callers cannot
            // tell the two apart.
            return result;
        }
        #endregion

        #region public static string GetValueOfStringType( int offset, List<string> listData )
        /// <summary>
        /// String-only variant of GetValueBase that returns string.Empty instead of null for a
        /// missing or empty cell.
        /// </summary>
        public static string GetValueOfStringType(int offset, List<string> listData)
        {
            string result = string.Empty;
            if (offset < listData.Count)
            {
                string strValue = listData[offset];
                if (false == string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }
            }
            return result;
        }
        #endregion

        #region static private string GetLast2beforeChar( string input )
        /// <summary>
        /// Returns the second-to-last character as a one-character string, for example "\\" for
        /// "ab\\\"". Input shorter than two characters gives string.Empty.
        /// </summary>
        static private string GetLast2beforeChar(string input)
        {
            string result = string.Empty;
            if (1 < input.Length)
                result = input.Substring(input.Length - 2, 1);

            return result;
        }
        #endregion

        #region static public string[] ParseSplit( string input )
        /// <summary>
        /// Splits a comma-separated line and rejoins quoted fields that contain commas. For
        /// a,"b,c",d the pieces are a, "b, c" and d. The second piece opens a quote held as b, the
        /// third closes it, and the result is a, b,c, d. Backslashes before quotes are left in the
        /// output text.
        /// </summary>
        static public string[] ParseSplit(string input)
        {
            string[] csvDelimter = new string[] { "," };
            // StringSplitOptions.None keeps empty pieces, so "a,,b" gives three fields with an
            // empty middle one, and an empty input gives one empty field.
            string[] spritDatas = input.Split(csvDelimter, StringSplitOptions.None);

            List<string> listString = new List<string>();
            // Holds the text of a quoted field that is still open; null means no quote is open.
            // The open-quote state carries over from piece to piece.
            string prevSpritData = null;

            for (int i = 0; i < spritDatas.Length; i++)
            {
                if (prevSpritData == null)
                {
                    if (spritDatas[i].StartsWith("\""))
                    {
                        // A single piece counts as a closed quote only if it ends in a quote that
                        // is not escaped by a backslash. A lone " piece is one character long, so
                        // it only opens a quote.
                        if (1 < spritDatas[i].Length
                            && spritDatas[i].EndsWith("\"")
                            && (GetLast2beforeChar(spritDatas[i]) != "\\"))
                        {
                            // A piece that is a whole quoted field has its two quotes removed, so
                            // a piece of just two quote characters yields an empty field.
                            string csv = spritDatas[i].Substring(1);
                            csv = csv.Substring(0, csv.Length - 1);
                            listString.Add(csv);
                        }
                        else
                        {
                            prevSpritData = spritDatas[i].Substring(1);
                        }
                    }
                    else
                    {
                        listString.Add(spritDatas[i]);
                    }
                }
                else
                {
                    // While a quote is open, a piece ending in an unescaped quote closes it. The
                    // comma consumed by Split is put back between the pieces.
                    if (spritDatas[i].EndsWith("\"")
                        && (GetLast2beforeChar(spritDatas[i]) != "\\"))
                    {
                        string csv = spritDatas[i].Substring(0, spritDatas[i].Length - 1);
                        csv = prevSpritData + "," + csv;
                        listString.Add(csv);
                        prevSpritData = null;
                    }
                    else
                    {
                        // A piece with no closing quote is added to the open field, again with its
                        // comma restored.
                        prevSpritData += "," + spritDatas[i];
                    }
                }
            }

            // If the input ends with a quote still open, the text gathered since the opening quote
            // is never added, so those fields are absent from the result.
            return listString.ToArray();
        }
        #endregion

        #region public static EnumEDSDataType ToEnumEDSDataType( uint value )
        /// <summary>
        /// Maps a raw number to EnumEDSDataType only when that exact value is a declared member.
        /// Any other value, or any conversion exception, gives NotSpecified.
        /// </summary>
        public static EnumEDSDataType ToEnumEDSDataType(uint value)
        {
            try
            {
                if (true == Enum.IsDefined(typeof(EnumEDSDataType), Enum.ToObject(typeof(EnumEDSDataType), value)))
                {
                    return (EnumEDSDataType)Enum.ToObject(typeof(EnumEDSDataType), value);
                }
                return EnumEDSDataType.NotSpecified;
            }
            catch
            {
                return EnumEDSDataType.NotSpecified;
            }
        }
        #endregion

        #region public static EnumEDSTargetConfigFormat GetTypeFromTargetConfigFormat( string edsFileKey, string connectionKey )
        /// <summary>
        /// Decides how a connection's target configuration data is laid out. A missing
        /// project-registered EDS entry or connection manager gives ConfigurationData. A
        /// TargetConfigFormat that matches the format pattern picks AssemData, AssemExaData or
        /// ParamData from its "type" group.
        /// </summary>
        public static EnumEDSTargetConfigFormat GetTypeFromTargetConfigFormat(string edsFileKey, string connectionKey)
        {
            EDSDATA edsData = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);
            if (edsData == null)
                return EnumEDSTargetConfigFormat.ConfigurationData;

            EDSDATA_CONNECTIONMANAGER connectionMgr = edsData.GetConnectionManager(connectionKey);
            if (connectionMgr == null)
                return EnumEDSTargetConfigFormat.ConfigurationData;

            Match match = EDSConstants.regTargetConfigFomatKey.Match(connectionMgr.TargetConfigFormat);
            if (false == match.Success)
            {
                // A format that does not match still counts as "no format but a size" when the
                // format text is empty and the declared byte size is positive. Any other
                // non-matching text falls back to ConfigurationData.
                if (true == string.IsNullOrEmpty(connectionMgr.TargetConfigFormat)
                    && 0 < connectionMgr.TargetConfigByteSize)
                {
                    return EnumEDSTargetConfigFormat.NoFormatAndSizeExists;
                }
                return EnumEDSTargetConfigFormat.ConfigurationData;
            }

            // The group text is compared exactly and case-sensitively. Every matched value other
            // than "Assem" and "AssemExa" is treated as parameter data.
            string type = match.Groups["type"].Value;
            if (type == "Assem")
            {
                return EnumEDSTargetConfigFormat.AssemData;
            }
            else if (type == "AssemExa")
            {
                return EnumEDSTargetConfigFormat.AssemExaData;
            }
            else
            {
                return EnumEDSTargetConfigFormat.ParamData;
            }
        }
        #endregion

        #region public static string ConvFromNullToStringEmpty( string srcString )
        public static string ConvFromNullToStringEmpty(string srcString)
        {
            if (null == srcString)
                return string.Empty;
            return srcString;
        }
        #endregion

        #region public static string ConvertToString( dynamic srcString, EnumEDSDataType dataType )
        /// <summary>
        /// Formats a value for display. BYTE, WORD and DWORD become zero-padded "0x" hex, and all
        /// other types use plain ToString.
        /// </summary>
        public static string ConvertToString(dynamic srcString, EnumEDSDataType dataType)
        {
            if (true == IsHexValue(dataType))
            {
                return ConvToHexString(srcString, dataType);
            }
            else
            {
                return ConvToDecString(srcString);
            }
        }
        #endregion

        #region private static string ConvToDecString( dynamic srcString )
        /// <summary>
        /// The argument is dynamic, so ToString binds at run time to the value's own type. A null
        /// value or any failure gives string.Empty.
        /// </summary>
        static private string ConvToDecString(dynamic srcString)
        {
            try
            {
                if (srcString == null)
                    return string.Empty;

                if (srcString is string)
                    return (string)srcString;

                return srcString.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region private static string ConvToHexString( dynamic srcString, EnumEDSDataType dataType )
        /// <summary>
        /// String input is returned as it is, so text that is already formatted is not prefixed
        /// again.
        /// </summary>
        static private string ConvToHexString(dynamic srcString, EnumEDSDataType dataType)
        {
            try
            {
                if (srcString == null)
                    return string.Empty;

                if (srcString is string)
                    return (string)srcString;

                // The hex width is two digits per byte of the declared type. With a size of 2, the
                // value 31 formats with "X4" as "0x001F". A value whose type rejects a hex format,
                // such as a float, throws at run time, and the catch turns that into string.Empty.
                int floorSize = EDSDATAInfo.GetDataSize(dataType);
                return "0x" + srcString.ToString("X" + (floorSize * 2).ToString());
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region public static EnumEDSInputMethodType GetInputDataType( EnumEDSDataType dataType )
        /// <summary>
        /// Chooses the editor kind for a data type. The string and engineering-unit types share the
        /// integer input with the numeric types, while the 64-bit, time, date and variable-length
        /// types use the binary editor.
        /// </summary>
        public static EnumEDSInputMethodType GetInputDataType(EnumEDSDataType dataType)
        {
            EnumEDSInputMethodType result = EnumEDSInputMethodType.binaryEditor;
            switch (dataType)
            {
                case EnumEDSDataType.BOOL:
                    {
                        result = EnumEDSInputMethodType.comboBoxBool;
                    }
                    break;
                case EnumEDSDataType.SINT:
                case EnumEDSDataType.INT:
                case EnumEDSDataType.DINT:
                case EnumEDSDataType.USINT:
                case EnumEDSDataType.UINT:
                case EnumEDSDataType.UDINT:
                case EnumEDSDataType.STRING:
                case EnumEDSDataType.STRING2:
                case EnumEDSDataType.SHORT_STRING:
                case EnumEDSDataType.ENGUNIT:
                    {
                        result = EnumEDSInputMethodType.integerInput;
                    }
                    break;
                case EnumEDSDataType.REAL:
                    {
                        result = EnumEDSInputMethodType.doubleInput;
                    }
                    break;
                case EnumEDSDataType.BYTE:
                case EnumEDSDataType.WORD:
                case EnumEDSDataType.DWORD:
                    {
                        result = EnumEDSInputMethodType.textBox;
                    }
                    break;
                case EnumEDSDataType.LINT:
                case EnumEDSDataType.ULINT:
                case EnumEDSDataType.LREAL:
                case EnumEDSDataType.STIME:
                case EnumEDSDataType.DATE:
                case EnumEDSDataType.TIME_OF_DAY:
                case EnumEDSDataType.DATE_AND_TIME:
                case EnumEDSDataType.LWORD:
                case EnumEDSDataType.FTIME:
                case EnumEDSDataType.LTIME:
                case EnumEDSDataType.ITIME:
                case EnumEDSDataType.STRINGN:
                case EnumEDSDataType.TIME:
                case EnumEDSDataType.EPATH:
                case EnumEDSDataType.STRINGI:
                    {
                        result = EnumEDSInputMethodType.binaryEditor;
                    }
                    break;
                // Every value not listed, including NotSpecified, throws instead of returning a
                // default editor, so new enum members must be added here before use.
                default:
                    throw new Exception("GetInputDataType : Unknown data type");
            }

            return result;
        }
        #endregion

        #region public static bool IsHexValue( EnumEDSDataType dataType )
        /// <summary>
        /// Only BYTE, WORD and DWORD are shown in hex; this decides the branch taken by
        /// ConvertToString.
        /// </summary>
        public static bool IsHexValue(EnumEDSDataType dataType)
        {
            bool result = false;
            switch (dataType)
            {
                case EnumEDSDataType.BYTE:
                case EnumEDSDataType.WORD:
                case EnumEDSDataType.DWORD:
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }
        #endregion

        #region public static bool IsUsingEnum( EDSDATA edsData, EDSDATA_PARAMS edsParams, EnumEDSDataType dataType )
        /// <summary>
        /// True only when the type is BOOL or a 8/16/32-bit integer or bit-string type, the
        /// parameter has a parameter number, and the EDS data holds an enum list for that number.
        /// Any one missing gives false.
        /// </summary>
        public static bool IsUsingEnum(EDSDATA edsData, EDSDATA_PARAMS edsParams, EnumEDSDataType dataType)
        {
            switch (dataType)
            {
                case EnumEDSDataType.BOOL:
                case EnumEDSDataType.SINT:
                case EnumEDSDataType.INT:
                case EnumEDSDataType.DINT:
                case EnumEDSDataType.USINT:
                case EnumEDSDataType.UINT:
                case EnumEDSDataType.UDINT:
                case EnumEDSDataType.BYTE:
                case EnumEDSDataType.WORD:
                case EnumEDSDataType.DWORD:
                    break;
                default:
                    {
                        return false;
                    }
            }

            // A parameter without a number cannot be looked up in the EDS enum table, so it is
            // treated as having no enum.
            int? paramNumber = edsParams.GetParamNumber();
            if (false == paramNumber.HasValue)
                return false;

            if (null == edsData.GetEnums(paramNumber.Value))
                return false;

            return true;
        }
        #endregion

        #region public static object ParseValue( string strValue, Type dataType )
        /// <summary>
        /// Same conversion rules as GetValueBase, applied to one string. Nullable types are not
        /// unwrapped, so typeof(int?) gives null. Empty text is not filtered out first, so for bool
        /// an empty string is neither a bool literal nor "0" and yields true.
        /// </summary>
        public static object ParseValue(string strValue, Type dataType)
        {
            object result = null;
            if (dataType == typeof(string))
            {
                result = strValue;
            }
            else if (dataType == typeof(bool))
            {
                bool data = false;
                if (true == bool.TryParse(strValue, out data))
                {
                    result = data;
                }
                else if (strValue == "0")
                {
                    result = (bool)false;
                }
                else
                {
                    result = (bool)true;
                }

            }
            else if (dataType == typeof(sbyte))
            {
                sbyte data;
                if (true == sbyte.TryParse(strValue, out data)
                    || true == sbyte.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(short))
            {
                short data;
                if (true == short.TryParse(strValue, out data)
                    || true == short.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(int))
            {
                int data;
                if (true == int.TryParse(strValue, out data)
                    || true == int.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(long))
            {
                long data;
                if (true == long.TryParse(strValue, out data)
                    || true == long.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(byte))
            {
                byte data;
                if (true == byte.TryParse(strValue, out data)
                    || true == byte.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(ushort))
            {
                ushort data;
                if (true == ushort.TryParse(strValue, out data)
                    || true == ushort.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(uint))
            {
                uint data;
                if (true == uint.TryParse(strValue, out data)
                    || true == uint.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(ulong))
            {
                ulong data;
                if (true == ulong.TryParse(strValue, out data)
                    || true == ulong.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                {
                    result = data;
                }
            }
            else if (dataType == typeof(float))
            {
                float data;
                if (float.TryParse(strValue, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out data))
                {
                    result = data;
                }
            }

            return result;
        }
        #endregion

        #region public static object ConvertToValueFromByteArray( EnumEDSDataType dataType, byte[] byteArray, int readBitOffset, int readBitSize )
        /// <summary>
        /// Extracts readBitSize bits starting at readBitOffset and reinterprets them as the data
        /// type, in BitConverter's platform byte order. Too few extracted bytes for the type (for
        /// example, INT from 8 bits), an out-of-range read, or a type not listed all give null.
        /// </summary>
        public static object ConvertToValueFromByteArray(EnumEDSDataType dataType, byte[] byteArray, int readBitOffset, int readBitSize)
        {
            object result = null;

            try
            {
                // Extraction happens before the type switch, so the bits are already shifted down
                // to bit 0 and masked to the requested width.
                byte[] byteData = ReadToByteArray(byteArray, readBitOffset, readBitSize);

                switch (dataType)
                {
                    // BOOL comes back as the raw byte (0 or 1, or whatever the masked bits hold),
                    // not as a bool.
                    case EnumEDSDataType.BOOL:
                        result = byteData[0];
                        break;
                    case EnumEDSDataType.SINT:
                        result = (sbyte)byteData[0];
                        break;
                    case EnumEDSDataType.INT:
                        // ToInt16 needs at least two extracted bytes; with one byte it throws and
                        // the catch returns null.
                        result = BitConverter.ToInt16(byteData, 0);
                        break;
                    case EnumEDSDataType.DINT:
                        result = BitConverter.ToInt32(byteData, 0);
                        break;
                    case EnumEDSDataType.USINT:
                    case EnumEDSDataType.STRING: // 문자열은 DecChar로 처리한다.
                    case EnumEDSDataType.BYTE:
                    case EnumEDSDataType.SHORT_STRING:
                        result = byteData[0];
                        break;
                    case EnumEDSDataType.UINT:
                    case EnumEDSDataType.WORD:
                    case EnumEDSDataType.STRING2:
                    case EnumEDSDataType.ENGUNIT:
                        result = BitConverter.ToUInt16(byteData, 0);
                        break;
                    case EnumEDSDataType.UDINT:
                    case EnumEDSDataType.DWORD:
                        result = BitConverter.ToUInt32(byteData, 0);
                        break;
                    case EnumEDSDataType.REAL:
                        result = BitConverter.ToSingle(byteData, 0);
                        break;
                }
            }
            catch
            {
                result = null;
            }

            return result;
        }
        #endregion

        #region public static byte[] ConvertToByteArrayFromStrValue( EnumEDSDataType dataType, string strValue )
        /// <summary>
        /// Encodes text as the byte image of the data type. BOOL, SINT and the single-byte types
        /// are parsed here; wider types go through EDSManager's shared parse function. Types not
        /// listed, unparsable single-byte text and any exception give null.
        /// </summary>
        public static byte[] ConvertToByteArrayFromStrValue(EnumEDSDataType dataType, string strValue)
        {
            byte[] result = null;

            try
            {
                switch (dataType)
                {
                    case EnumEDSDataType.BOOL:
                        // Only the exact text "0" encodes as false. "false", empty text and any
                        // other value encode as 0x01.
                        if (strValue == "0")
                        {
                            result = new byte[] { 0x00 };
                        }
                        else
                        {
                            result = new byte[] { 0x01 };
                        }
                        break;
                    case EnumEDSDataType.SINT:
                        {
                            sbyte data;
                            // Decimal is tried before hex, so "10" encodes 0x0A. "FF" parses as
                            // hex only when it fits sbyte; it does not, so the result stays null.
                            if (true == sbyte.TryParse(strValue, out data))
                            {
                                result = new byte[] { (byte)data };
                            }
                            else if (true == sbyte.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                            {
                                result = new byte[] { (byte)data };
                            }
                        }
                        break;
                    case EnumEDSDataType.INT:
                        // The parse function is called with a typed zero and its result is cast
                        // back to that type. GetBytes then yields 2, 4, 2, 4, 4, 2 and 4 bytes for
                        // these branches in platform byte order.
                        result = BitConverter.GetBytes((short)EDSManager.Instance.FuncGlobalParseValue(strValue, (short)0));
                        break;
                    case EnumEDSDataType.DINT:
                        result = BitConverter.GetBytes((int)EDSManager.Instance.FuncGlobalParseValue(strValue, (int)0));
                        break;
                    case EnumEDSDataType.USINT:
                    case EnumEDSDataType.STRING: // 문자열은 DecChar로 처리한다.
                    case EnumEDSDataType.BYTE:
                    case EnumEDSDataType.SHORT_STRING:
                        {
                            byte data;
                            if (true == byte.TryParse(strValue, out data))
                            {
                                result = new byte[] { data };
                            }
                            else if (true == byte.TryParse(CutHexHeader(strValue), NumberStyles.HexNumber, null, out data))
                            {
                                result = new byte[] { data };
                            }
                        }
                        break;
                    case EnumEDSDataType.UINT:
                    case EnumEDSDataType.STRING2:
                    case EnumEDSDataType.ENGUNIT:
                        result = BitConverter.GetBytes((ushort)EDSManager.Instance.FuncGlobalParseValue(strValue, (ushort)0));
                        break;
                    case EnumEDSDataType.UDINT:
                        result = BitConverter.GetBytes((uint)EDSManager.Instance.FuncGlobalParseValue(strValue, (uint)0));
                        break;
                    case EnumEDSDataType.REAL:
                        result = BitConverter.GetBytes((float)EDSManager.Instance.FuncGlobalParseValue(strValue, (float)0));
                        break;
                    case EnumEDSDataType.WORD:
                        result = BitConverter.GetBytes((ushort)EDSManager.Instance.FuncGlobalParseValue(strValue, (ushort)0));
                        break;
                    case EnumEDSDataType.DWORD:
                        result = BitConverter.GetBytes((uint)EDSManager.Instance.FuncGlobalParseValue(strValue, (uint)0));
                        break;
                }
            }
            catch
            {
                result = null;
            }

            return result;
        }
        #endregion

        #region public static byte[] ConvertToByteArrayFromString( string strData )
        /// <summary>
        /// Parses space-separated two-digit hex text such as "0A 1B" into {0x0A, 0x1B}. Empty text,
        /// a pair that is not hex, or anything other than one space between pairs gives null; for
        /// example, "0A1B" fails at its third character.
        /// </summary>
        public static byte[] ConvertToByteArrayFromString(string strData)
        {
            try
            {
                List<byte> result = new List<byte>();

                int length = strData.Length;
                int count = 0;
                if (length == 0)
                    return null;

                while (count < length)
                {
                    byte buffer;
                    // Each step reads exactly two characters. An odd-length string leaves a lone
                    // final digit, which throws an index error that the catch turns into null.
                    string strBuffer = strData[count].ToString() + strData[count + 1].ToString();
                    if (false == byte.TryParse(strBuffer, NumberStyles.HexNumber, null, out buffer))
                        return null;
                    result.Add(buffer);

                    // The separator is checked only when more text follows, so a trailing space
                    // after the last pair is accepted.
                    if (count + 2 < length && strData[count + 2] != ' ')
                        return null;

                    // Advances past two hex digits and one separator. For "0A 1B" (length 5),
                    // count goes 0, 3, 6, and the loop stops.
                    count += 3;
                }
                return result.ToArray();
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region static public byte MakeBitMask( int startBit, int maskBitSize )
        /// <summary>
        /// Sets maskBitSize consecutive bits from startBit upward, so MakeBitMask(0, 3) is 0x07 and
        /// MakeBitMask(2, 2) is 0x0C. Bits that would land past bit 7 are dropped by the byte cast,
        /// and a size of 0 gives 0.
        /// </summary>
        static public byte MakeBitMask(int startBit, int maskBitSize)
        {
            byte result = 0x0;
            for (int i = 0; i < maskBitSize; ++i)
            {
                result |= (byte)(0x01 << (startBit + i));
            }
            return result;
        }
        #endregion

        #region static public byte[] SizeMaskByteArray( byte[] byteArray, int needsBitDataSize )
        /// <summary>
        /// Returns a copy of the same length with only the low needsBitDataSize bits kept. For a
        /// 3-byte array and 12 bits, byte 0 is copied, byte 1 keeps its low 4 bits, and byte 2 is
        /// zero. The input array is not modified.
        /// </summary>
        static public byte[] SizeMaskByteArray(byte[] byteArray, int needsBitDataSize)
        {
            byte[] result = new byte[byteArray.Length];
            // Whole bytes covered by the bit count are copied as they are; the bound check stops
            // early if the array is shorter than the count implies.
            int floor = needsBitDataSize / 8;
            { // for문 내 int 변수 선언 에러로 인해 분리
                for (int i = 0; i < floor; ++i)
                {
                    if (byteArray.Length <= i)
                        break;

                    result[i] = byteArray[i];
                }
            }
            // The partial last byte is masked from bit 0 upward, matching the LSB-first bit order
            // used by the read and write methods.
            int remain = needsBitDataSize % 8;
            if (0 < remain && floor < byteArray.Length)
            {
                byte mask = MakeBitMask(0, remain);
                result[floor] = (byte)(byteArray[floor] & mask);
            }
            return result;
        }
        #endregion

        #region BYTE[] Utility
        #region static public byte[] ReadToByteArray( byte[] srcArray, int readBitOffset, int readBitSize )
        /// <summary>
        /// Returns readBitSize bits starting at readBitOffset (LSB-first within each byte), shifted
        /// to start at bit 0 of a new array of ceil(readBitSize / 8) bytes. Reads outside srcArray
        /// throw.
        /// </summary>
        static public byte[] ReadToByteArray(byte[] srcArray, int readBitOffset, int readBitSize)
        {
            byte[] result = null;

            // When both offset and size fall on byte boundaries, the bytes are copied straight
            // over with no shifting.
            if ((readBitOffset % 8 == 0) && (readBitSize % 8 == 0))
            {
                int readByteOffset = readBitOffset / 8;
                int needSize = readBitSize / 8;
                result = new byte[needSize];
                Array.Copy(srcArray, readByteOffset, result, 0, needSize);
            }
            else
            {
                // Example: offset 3 and size 5 over {0xA8, 0x05} give byte offset 0, bit offset 3
                // and one output byte. 0xA8 >> 3 is 0x15; the next byte's low 3 bits (0x05)
                // shifted left by 5 give 0xA0; OR gives 0xB5; the final 5-bit mask leaves 0x15.
                int readByteOffset = readBitOffset / 8;
                int reamainBitOffset = readBitOffset % 8;

                int needSize = (readBitSize / 8) + ((readBitSize % 8) != 0 ? 1 : 0);

                result = new byte[needSize];

                int readIndex = 0;
                // The loop walks as many source bytes as output bytes, starting at the first byte
                // touched. Each output byte combines the high bits of byte i with the low bits of
                // byte i + 1.
                for (int i = readByteOffset; i < (readByteOffset + needSize); ++i)
                {
                    byte readValue = srcArray[i];
                    readValue >>= reamainBitOffset;

                    // Bits from the next byte are taken only when the offset is not byte-aligned
                    // and a next byte exists; at the end of the array the top bits stay zero.
                    if ((0 != reamainBitOffset) && ((i + 1) < srcArray.Length))
                    {
                        byte mask = MakeBitMask(0, reamainBitOffset);
                        byte nextData = (byte)(srcArray[i + 1] & mask);
                        nextData <<= (8 - reamainBitOffset);
                        readValue |= nextData;
                    }

                    result[readIndex] = readValue;
                    ++readIndex;
                }

                // Masking the last byte clears bits that were pulled in from beyond the requested
                // width.
                if ((readBitSize % 8) != 0)
                {
                    int remainBitSize = (readBitSize % 8);
                    byte mask = MakeBitMask(0, remainBitSize);
                    result[result.Length - 1] &= mask;
                }
            }

            return result;
        }
        #endregion

        #region static public void WriteToByteArray( byte[] srcArray, byte[] dstArray, int dstBitOffset, int dstBitDataSize )
        /// <summary>
        /// Writes the low dstBitDataSize bits of srcArray into dstArray starting at dstBitOffset,
        /// LSB-first. On the byte-aligned path whole bytes are overwritten. On the unaligned path
        /// bits are only ORed in, so bits already set in the target range stay set unless the
        /// caller clears them first.
        /// </summary>
        static public void WriteToByteArray(byte[] srcArray, byte[] dstArray, int dstBitOffset, int dstBitDataSize)
        {
            // Byte-aligned case: floorSize bytes are copied, with a shorter source padded with
            // zeros so the full width is still written. Copying past the end of dstArray throws.
            if ((dstBitOffset % 8 == 0) && (dstBitDataSize % 8 == 0))
            {
                int byteOffset = dstBitOffset / 8;
                int floorSize = (dstBitDataSize / 8);
                // A zero-filled temporary array of the full width supplies the padding for a short
                // source.
                if (srcArray.Length < floorSize)
                {
                    byte[] byteArray = new byte[floorSize];
                    Array.Copy(srcArray, 0, byteArray, 0, srcArray.Length);
                    Array.Copy(byteArray, 0, dstArray, byteOffset, floorSize);
                }
                else
                {
                    Array.Copy(srcArray, 0, dstArray, byteOffset, floorSize);
                }
            }
            else
            {
                // size clamp
                // srcArray 를 그대로 넣지 않고, dstBitDataSize 로 mask 한 배열을 만들어서 사용
                byte[] safeSrcArray = SizeMaskByteArray(srcArray, dstBitDataSize);

                // 계산된 dstOffset을 byte와 bit로 분리
                int dstByteOffset = dstBitOffset / 8;
                // Example: offset 4 writing {0xFF} with 8 bits gives byte offset 0 and bit offset
                // 4. The loop ORs 0xF0 into dst[0], and the carry step after it ORs 0x0F into
                // dst[1].
                int dstRemainBitOffset = dstBitOffset % 8;

                // safeSrcArray의 길이만큼 처리
                int i;
                // Iteration runs over the whole masked copy, which has the source's length. Bytes
                // beyond the data width are zero, so they add only carried bits, and writes stop
                // at the end of dstArray.
                for (i = 0; i < safeSrcArray.Length; ++i)
                {
                    int dstIndex = dstByteOffset + i;
                    if (dstArray.Length <= dstIndex)
                        break;

                    // For every byte after the first, the high bits of the previous source byte
                    // that were pushed past bit 7 are carried into this destination byte.
                    if (0 != i && 0 != dstRemainBitOffset)
                    {
                        uint nextData = safeSrcArray[i - 1];
                        nextData <<= dstRemainBitOffset;
                        nextData >>= 8;
                        byte remainBitDataToWrite = (byte)((0xFF & nextData));
                        dstArray[dstIndex] |= remainBitDataToWrite;
                    }

                    // The current source byte is shifted up by the bit offset and its low 8 bits
                    // are ORed in; its overflow bits are written on the next pass or by the step
                    // below.
                    dstArray[dstIndex] |= (byte)((0xFF & (safeSrcArray[i] << dstRemainBitOffset)));
                }

                // The carry from the last source byte is written only if the loop finished every
                // byte and the destination has room for one more byte. With a zero bit offset
                // nothing is carried.
                if (i == safeSrcArray.Length && 0 != i)
                {
                    if ((0 != dstRemainBitOffset) && ((dstByteOffset + i) < dstArray.Length))
                    {
                        uint nextData = safeSrcArray[i - 1];
                        nextData <<= dstRemainBitOffset;
                        nextData >>= 8;
                        byte remainBitDataToWrite = (byte)((0xFF & nextData));
                        dstArray[dstByteOffset + i] |= remainBitDataToWrite;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region static public bool IsSupportedDataType( EnumEDSDataType dataType )
        /// <summary>
        /// True for the raw values 1 and 2 and for every value from BOOL to STRINGI in the enum's
        /// numeric order. It therefore depends on the declared order of EnumEDSDataType, and
        /// inserting members inside that range changes the answer.
        /// </summary>
        static public bool IsSupportedDataType(EnumEDSDataType dataType)
        {
            if ((1 <= (int)dataType && (int)dataType <= 2)
                || (EnumEDSDataType.BOOL <= dataType && dataType <= EnumEDSDataType.STRINGI))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region static public bool IsVariableDataType( EnumEDSDataType dataType )
        /// <summary>
        /// Marks the three variable-length types (STRINGN, EPATH, STRINGI); all other types,
        /// including NotSpecified, are treated as fixed-size.
        /// </summary>
        static public bool IsVariableDataType(EnumEDSDataType dataType)
        {
            switch (dataType)
            {
                case EnumEDSDataType.STRINGN:
                case EnumEDSDataType.EPATH:
                case EnumEDSDataType.STRINGI:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region static public bool IsVariableSizeDataTypeWithoutSpecifiedSize( EnumEDSDataType dataType )
        /// <summary>
        /// Same as IsVariableDataType but without STRINGN, so only EPATH and STRINGI are reported
        /// as variable-length with no declared size.
        /// </summary>
        static public bool IsVariableSizeDataTypeWithoutSpecifiedSize(EnumEDSDataType dataType)
        {
            switch (dataType)
            {
                case EnumEDSDataType.EPATH:
                case EnumEDSDataType.STRINGI:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region public static bool IsPramX( string strValue )
        /// <summary>
        /// True when the parameter-key pattern finds a match in the text; the pattern alone decides
        /// whether the whole string must match.
        /// </summary>
        public static bool IsPramX(string strValue)
        {
            return EDSConstants.regParamKey.Match(strValue).Success;
        }
        #endregion

        #region public static bool IsAssemX( string strValue )
        /// <summary>
        /// True when the assembly-key pattern finds a match in the text, checked the same way as
        /// IsPramX.
        /// </summary>
        public static bool IsAssemX(string strValue)
        {
            return EDSConstants.regAssemKey.Match(strValue).Success;

        }
        #endregion
    }
}
