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
        public string FixedDeviceData { get; set; }

        public List<byte> ItemValueBinaryData { get; } = new List<byte>();

        public MQTTMetricItemValue()
        {
            FixedDeviceData = string.Empty;
        }

        public void GenerateBinaryCodes(MQTTPayloadItem.PayloadDataType dataType, MQTTPayloadItem.PayloadDataFormat dataFormat)
        {
            List<byte> value = new List<byte>();
            if (dataFormat == MQTTPayloadItem.PayloadDataFormat.Fixed)
            {
                switch (dataType)
                {
                    case MQTTPayloadItem.PayloadDataType.Boolean:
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
                        value.AddRange(BitConverter.GetBytes(uint.Parse(FixedDeviceData)));
                        break;
                    default:
                        value.AddRange(BitConverter.GetBytes(int.Parse(FixedDeviceData)));
                        break;
                }
            }
            else if (dataType == MQTTPayloadItem.PayloadDataType.Boolean || dataType == MQTTPayloadItem.PayloadDataType.BooleanArray)
            {
                value.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice(FixedDeviceData));
            }
            else
            {
                value.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(FixedDeviceData));
            }

            ItemValueBinaryData.Clear();
            ItemValueBinaryData.AddRange(BitConverter.GetBytes((ushort)((value.Count + 4) / 4)));
            ItemValueBinaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            ItemValueBinaryData.AddRange(value);
        }

        /// <summary>
        /// Reads the header and then size bytes of value.
        /// </summary>
        public void ReadFromBinaryCodes(BinaryReader reader, MQTTPayloadItem.PayloadDataType dataType, MQTTPayloadItem.PayloadDataFormat dataFormat, int size)
        {
            reader.ReadUInt16();
            reader.ReadBytes(2);
            byte[] value = reader.ReadBytes(size);
            if (dataFormat == MQTTPayloadItem.PayloadDataFormat.Fixed)
            {
                switch (dataType)
                {
                    case MQTTPayloadItem.PayloadDataType.Boolean:
                        FixedDeviceData = MQTTManager.Instance.FuncGetMLString(value[0] != 0 ? "TRUE_0" : "FALSE_0");
                        break;
                    case MQTTPayloadItem.PayloadDataType.String:
                        FixedDeviceData = GetToStringFromBytes(value);
                        break;
                    case MQTTPayloadItem.PayloadDataType.Float:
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
    }
}
