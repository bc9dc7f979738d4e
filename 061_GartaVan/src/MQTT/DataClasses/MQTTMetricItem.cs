/*
 * Serializes the metric-specific part of a payload item. The layout is a flag byte, a pad byte,
 * the name length in 4-byte words, a UInt16 value size in words, the padded name and, for
 * value-format items, the value bytes. Base-class members such as Name, Format, DataType,
 * DataFormat and size supply the remaining data. ReadFromBinarySpecificCodes reads the fields back
 * in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using GartaVan.NV4Device;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTMetricItem : MQTTPayloadItem
    {
        /// <summary>
        /// Send recive
        /// </summary>
        public enum SendReciveType
        {
            /// <summary>
            /// Publish only
            /// </summary>
            SendOnly = 0,

            /// <summary>
            /// Subscribe and write to device with data type.
            /// </summary>
            SendAndRecive = 1
        };

        /// <summary>
        /// Send recive
        /// </summary>
        public SendReciveType SendRecive { get; set; }

        /// <summary>
        /// Is this metric is transient?
        /// </summary>
        public bool IsTransient { get; set; }

        [WNVDevice("Support Metric Device Item for SparkPlugB")]
        public MQTTMetricItemValue ItemValue { get; set; }

        public MQTTMetricItem()
        {
            Clear();
        }

        public override void GenerateBinarySpecificCodes(List<byte> binary2)
        {
            byte sendrecv = 0;
            // Bit 0 marks SendAndRecive and bit 1 marks transient. Both can be set, giving 0x03.
            if (SendRecive == SendReciveType.SendAndRecive) sendrecv |= 0x01;
            if (IsTransient == true) sendrecv |= 0x02;
            binary2.Add(sendrecv);
            binary2.Add(0);
            binary2.Add((byte)(GetAlignmentAdjustmentSize(Name) / 4));
            // pos is where the UInt16 value size is inserted once the value has been written,
            // which places it before the name bytes.
            var pos = binary2.Count;
            binary2.AddRange(GetToBytesFromString(Name, GetAlignmentAdjustmentSize(Name)));
            if (Format == PayloadFormat.Value)
            {
                ItemValue.GenerateBinaryCodes(DataType, DataFormat);
                binary2.AddRange(ItemValue.ItemValueBinaryData);
                size = ItemValue.ItemValueBinaryData.Count;
            }
            if (size == 0)
            {
                binary2.InsertRange(pos, BitConverter.GetBytes((UInt16)0));
            }
            else
            {
                // The size is stored in 4-byte words. For example, 8 value bytes are written as 2.
                binary2.InsertRange(pos, BitConverter.GetBytes((UInt16)(size / 4)));
            }
        }

        public override void ReadFromBinarySpecificCodes(BinaryReader reader)
        {
            var sendrecv = reader.ReadByte();
            // Any flag byte with bit 0 set reads as SendAndRecive; the other bits do not affect
            // this choice.
            if ((sendrecv & 0x01) == 1)
            {
                SendRecive = SendReciveType.SendAndRecive;
            }
            else
            {
                SendRecive = SendReciveType.SendOnly;
            }
            if ((sendrecv & 0x02) == 0x02)
            {
                IsTransient = true;
            }
            else
            {
                IsTransient = false;
            }
            reader.ReadByte();
            // Lengths are stored in 4-byte words and are scaled to bytes here.
            var sizeOfGroupName = reader.ReadByte() * 4;
            sizeOfFixedValue = reader.ReadUInt16() * 4;
            Name = GetToStringFromBytes(reader.ReadBytes(sizeOfGroupName));
            if (Format == PayloadFormat.Value)
            {
                // The value is read only for value-format items, matching the write side.
                ItemValue.ReadFromBinaryCodes(reader, DataType, DataFormat, sizeOfFixedValue - 4);
            }
        }

        /// <summary>
        /// A copy with its own value object, so editing the copy leaves the original alone.
        /// </summary>
        public override object Clone()
        {
            // The new value object receives only FixedDeviceData; its other members keep their
            // constructor defaults.
            MQTTMetricItem instance = (MQTTMetricItem)base.Clone();
            instance.ItemValue = new MQTTMetricItemValue() { FixedDeviceData = ItemValue.FixedDeviceData };
            return instance;
        }

        /// <summary>
        /// Declared with new, so it hides the base Clear. A call through a base-type reference runs
        /// only the base reset and leaves these fields and ItemValue untouched.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            SendRecive = SendReciveType.SendOnly;
            IsTransient = false;
            ItemValue = new MQTTMetricItemValue();
        }
    }
}
