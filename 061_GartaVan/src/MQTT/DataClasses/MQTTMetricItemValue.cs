/*
 * Holds one SparkPlug B metric value, either fixed text or a device address, and converts it to
 * and from its binary record. GenerateBinaryCodes chooses a coding from the data format and type:
 * fixed arrays go element by element, fixed scalars by type, and device addresses by MQTTManager's
 * bit or word device coders. It then puts the header in front. ReadFromBinaryCodes skips that
 * header and reverses the same choice, taking the value length from its caller. IsArray and
 * ElementType are shared by both directions so their array handling stays the same.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GartaVan.MQTT.DataClasses
{
    /// <summary>
    /// The value of a SparkPlug B metric: a fixed value or a device address in FixedDeviceData,
    /// stored as [size in 4-byte units, this header included:2] [reserve:2] [value], the value
    /// coded as a payload item codes its fixed value or device.
    /// </summary>
    public class MQTTMetricItemValue : MQTTDataBase
    {
        /// <summary>
        /// Holds fixed value text in Fixed format and a device address otherwise. Which meaning
        /// applies depends on the format passed to the methods, not on this class.
        /// </summary>
        public string FixedDeviceData { get; set; }

        /// <summary>
        /// GenerateBinaryCodes replaces its contents on each call.
        /// </summary>
        public List<byte> ItemValueBinaryData { get; } = new List<byte>();

        public MQTTMetricItemValue()
        {
            FixedDeviceData = string.Empty;
        }

        public void GenerateBinaryCodes(MQTTPayloadItem.PayloadDataType dataType, MQTTPayloadItem.PayloadDataFormat dataFormat)
        {
            List<byte> value = new List<byte>();
            // A fixed array is split on commas and each trimmed element is coded as its scalar
            // type. For example, IntegerArray "1, 2, 3" becomes three 4-byte ints, 12 bytes in
            // all.
            if (dataFormat == MQTTPayloadItem.PayloadDataFormat.Fixed && IsArray(dataType))
            {
                // A fixed array is kept as its elements joined by ", " ("1, 2, 3"); each element
                // takes 4 bytes, coded as the scalar of its element type.
                foreach (string element in FixedDeviceData.Split(','))
                {
                    value.AddRange(GetFixedElementBytes(ElementType(dataType), element.Trim()));
                }
            }
            else if (dataFormat == MQTTPayloadItem.PayloadDataFormat.Fixed)
            {
                switch (dataType)
                {
                    case MQTTPayloadItem.PayloadDataType.Boolean:
                        // Convert.ToBoolean accepts "True" or "False" in any case and throws
                        // otherwise. Three zero bytes fill the value out to 4 bytes.
                        value.Add(Convert.ToByte(Convert.ToBoolean(FixedDeviceData)));
                        value.AddRange(Enumerable.Repeat<byte>(0, 3));
                        break;
                    case MQTTPayloadItem.PayloadDataType.String:
                        value.AddRange(GetToBytesFromString(FixedDeviceData, GetAlignmentAdjustmentSize(FixedDeviceData)));
                        break;
                    case MQTTPayloadItem.PayloadDataType.Float:
                        value.AddRange(BitConverter.GetBytes(float.Parse(FixedDeviceData)));
                        break;
                    case MQTTPayloadItem.PayloadDataType.Word:
                    case MQTTPayloadItem.PayloadDataType.Double:
                        // Word and Double are both parsed as uint, 4 bytes. Long and Integer fall
                        // to the default int case.
                        value.AddRange(BitConverter.GetBytes(uint.Parse(FixedDeviceData)));
                        break;
                    default:
                        value.AddRange(BitConverter.GetBytes(int.Parse(FixedDeviceData)));
                        break;
                }
            }
            else if (dataType == MQTTPayloadItem.PayloadDataType.Boolean || dataType == MQTTPayloadItem.PayloadDataType.BooleanArray)
            {
                // Device format uses bit device coding for Boolean and BooleanArray, and word
                // device coding for every other type.
                value.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice(FixedDeviceData));
            }
            else
            {
                value.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(FixedDeviceData));
            }

            // The list is cleared first so that repeated calls do not append a second record.
            ItemValueBinaryData.Clear();
            // Size in 4-byte units, header included. For example, a 12-byte value gives (12 + 4) /
            // 4 = 4 units, which is 16 bytes in all.
            ItemValueBinaryData.AddRange(BitConverter.GetBytes((ushort)((value.Count + 4) / 4)));
            ItemValueBinaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            ItemValueBinaryData.AddRange(value);
        }

        /// <summary>
        /// Reads the header and then size bytes of value.
        /// </summary>
        public void ReadFromBinaryCodes(BinaryReader reader, MQTTPayloadItem.PayloadDataType dataType, MQTTPayloadItem.PayloadDataFormat dataFormat, int size)
        {
            // The stored size and reserve bytes are read and dropped; the caller's size decides
            // how many value bytes follow.
            reader.ReadUInt16();
            reader.ReadBytes(2);
            byte[] value = reader.ReadBytes(size);
            if (dataFormat == MQTTPayloadItem.PayloadDataFormat.Fixed && IsArray(dataType))
            {
                MQTTPayloadItem.PayloadDataType elementType = ElementType(dataType);
                List<string> elements = new List<string>();
                // Only whole 4-byte elements are read. For example, size 12 gives offsets 0, 4 and
                // 8, and any leftover bytes under 4 add no element.
                for (int offset = 0; offset + 4 <= value.Length; offset += 4)
                {
                    elements.Add(GetFixedElementText(elementType, value, offset));
                }
                FixedDeviceData = string.Join(", ", elements);
            }
            else if (dataFormat == MQTTPayloadItem.PayloadDataFormat.Fixed)
            {
                switch (dataType)
                {
                    case MQTTPayloadItem.PayloadDataType.Boolean:
                        // A single fixed Boolean is read back as a language resource string
                        // (TRUE_0 or FALSE_0), not as the literal text.
                        FixedDeviceData = MQTTManager.Instance.FuncGetMLString(value[0] != 0 ? "TRUE_0" : "FALSE_0");
                        break;
                    case MQTTPayloadItem.PayloadDataType.String:
                        FixedDeviceData = GetToStringFromBytes(value);
                        break;
                    case MQTTPayloadItem.PayloadDataType.Float:
                        // ToString uses the current culture, so the decimal separator follows the
                        // host's settings.
                        FixedDeviceData = BitConverter.ToSingle(value, 0).ToString();
                        break;
                    case MQTTPayloadItem.PayloadDataType.Word:
                    case MQTTPayloadItem.PayloadDataType.Double:
                        FixedDeviceData = BitConverter.ToUInt32(value, 0).ToString();
                        break;
                    default:
                        FixedDeviceData = BitConverter.ToInt32(value, 0).ToString();
                        break;
                }
            }
            else if (dataType == MQTTPayloadItem.PayloadDataType.Boolean || dataType == MQTTPayloadItem.PayloadDataType.BooleanArray)
            {
                FixedDeviceData = MQTTManager.Instance.FuncReadToBitDeviceFromBinaryCode(value);
            }
            else
            {
                FixedDeviceData = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(value);
            }
        }

        /// <summary>
        /// True for the SparkPlug B array types (Word Array to Boolean Array).
        /// </summary>
        public static bool IsArray(MQTTPayloadItem.PayloadDataType dataType)
        {
            // Depends on WordArray through BooleanArray being declared consecutively in the enum.
            // A type declared between them would also count as an array.
            return dataType >= MQTTPayloadItem.PayloadDataType.WordArray && dataType <= MQTTPayloadItem.PayloadDataType.BooleanArray;
        }

        /// <summary>
        /// The scalar type of an array's elements; a scalar type stands for itself.
        /// </summary>
        public static MQTTPayloadItem.PayloadDataType ElementType(MQTTPayloadItem.PayloadDataType dataType)
        {
            // Used on both the write and read paths so that an array's elements are coded and
            // decoded as the same scalar type.
            switch (dataType)
            {
                case MQTTPayloadItem.PayloadDataType.WordArray: return MQTTPayloadItem.PayloadDataType.Word;
                case MQTTPayloadItem.PayloadDataType.IntegerArray: return MQTTPayloadItem.PayloadDataType.Integer;
                case MQTTPayloadItem.PayloadDataType.DoubleArray: return MQTTPayloadItem.PayloadDataType.Double;
                case MQTTPayloadItem.PayloadDataType.LongArray: return MQTTPayloadItem.PayloadDataType.Long;
                case MQTTPayloadItem.PayloadDataType.FloatArray: return MQTTPayloadItem.PayloadDataType.Float;
                case MQTTPayloadItem.PayloadDataType.BooleanArray: return MQTTPayloadItem.PayloadDataType.Boolean;
                default: return dataType;
            }
        }

        /// <summary>
        /// Every element takes exactly 4 bytes, which the reader's 4-byte stepping depends on. Text
        /// that does not parse makes the Parse or Convert call throw.
        /// </summary>
        private static byte[] GetFixedElementBytes(MQTTPayloadItem.PayloadDataType elementType, string text)
        {
            switch (elementType)
            {
                case MQTTPayloadItem.PayloadDataType.Boolean:
                    return new byte[] { Convert.ToByte(Convert.ToBoolean(text)), 0, 0, 0 };
                case MQTTPayloadItem.PayloadDataType.Float:
                    return BitConverter.GetBytes(float.Parse(text));
                case MQTTPayloadItem.PayloadDataType.Word:
                case MQTTPayloadItem.PayloadDataType.Double:
                    return BitConverter.GetBytes(uint.Parse(text));
                default:
                    return BitConverter.GetBytes(int.Parse(text));
            }
        }

        /// <summary>
        /// The reverse of GetFixedElementBytes. It reads the 4 bytes at offset and uses the same
        /// type mapping.
        /// </summary>
        private static string GetFixedElementText(MQTTPayloadItem.PayloadDataType elementType, byte[] value, int offset)
        {
            switch (elementType)
            {
                case MQTTPayloadItem.PayloadDataType.Boolean:
                    // Array elements are written in lower case, as the metric editor lists them.
                    return value[offset] != 0 ? "true" : "false";
                case MQTTPayloadItem.PayloadDataType.Float:
                    return BitConverter.ToSingle(value, offset).ToString();
                case MQTTPayloadItem.PayloadDataType.Word:
                case MQTTPayloadItem.PayloadDataType.Double:
                    return BitConverter.ToUInt32(value, offset).ToString();
                default:
                    return BitConverter.ToInt32(value, offset).ToString();
            }
        }
    }
}
