/*
 * Holds one device tag entry (an auto-on flag, a bit device, a word device, a topic text and a
 * metrics block) and converts it to and from a binary record whose sizes are counted in 4-byte
 * units. GenerateBinaryCodes fills binaryData, which a parent then copies. ReadFromBinaryCodes
 * consumes the same layout from a shared BinaryReader, so both methods must keep the same field
 * order. Device strings pass through converter delegates on MQTTManager.Instance, and Clone gives
 * the copy its own buffer, topic and metrics objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GartaVan.NV4Device;
using System.IO;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTDeviceTagSettingItem : MQTTDataBase, ICloneable
    {
        protected List<byte> binaryData = new List<byte>();
        public List<byte> MQTTDeviceTagItemBinaryData => binaryData;

        public bool AutoOn { get; set; }

        [WNVDevice("Support Device", "BIT_RW")]
        public string OnlineControl { get; set; }

        [WNVDevice("Support Device", "WORD_RW")]
        public string Status { get; set; }

        public MQTTTopicData DeviceData { get; set; }

        public MQTTMetricsData MetricsData { get; set; }

        public MQTTDeviceTagSettingItem()
        {
            MetricsData = new MQTTMetricsData();
            DeviceData = new MQTTTopicData();
            Clear();
        }

        /// <summary>
        /// Record layout: UInt16 size, AutoOn byte, pad byte, bit device, word device, 4 zero
        /// bytes, topic length byte, 3 pad bytes, topic text, then the metrics block.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            binaryData.Add(Convert.ToByte(AutoOn));
            binaryData.Add(0);
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice.Invoke(OnlineControl));
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice.Invoke(Status));
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 4));
            // pos marks where the topic length byte goes. For non-empty text the byte is inserted
            // only after the text is written, so that its size is known.
            var pos = binaryData.Count;
            // Only the topic's Text is stored here. DeviceData's Format and level list are not
            // written.
            if (string.IsNullOrEmpty(DeviceData.Text))
            {
                binaryData.Add(0);
                binaryData.AddRange(Enumerable.Repeat<byte>(0, 3));
            }
            else
            {
                binaryData.AddRange(Enumerable.Repeat<byte>(0, 3));
                binaryData.AddRange(GetToBytesFromString(DeviceData.Text, GetAlignmentAdjustmentSize(DeviceData.Text)));
                // Count - pos - 3 is the padded text size. For example, 12 text bytes give a
                // length of 3 words, and inserting at pos puts this byte before the three pad
                // bytes.
                binaryData.Insert(pos, (byte)((binaryData.Count - pos - 3) / 4));
            }

            MetricsData.GenerateBinaryCodes();
            binaryData.AddRange(MetricsData.MQTTPayloadDataBinaryData);
            // The size counts the two bytes it occupies, in 4-byte units. For example, 46 bytes of
            // content give (46 + 2) / 4 = 12.
            binaryData.InsertRange(0, BitConverter.GetBytes((UInt16)((binaryData.Count + 2) / 4)));
        }

        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            reader.ReadUInt16();
            AutoOn = reader.ReadBoolean();
            reader.ReadByte();
            // Each device field is read as 8 bytes. The converters used in GenerateBinaryCodes
            // must emit that many, or every later field is read from the wrong offset.
            OnlineControl = MQTTManager.Instance.FuncReadToBitDeviceFromBinaryCode.Invoke(reader.ReadBytes(8));
            Status = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode.Invoke(reader.ReadBytes(8));
            reader.ReadBytes(4);
            var length = (int)reader.ReadByte();
            reader.ReadBytes(3);
            // With a zero length no text is read, and DeviceData.Text keeps its current value.
            // That value is empty on a freshly constructed item.
            if (length > 0)
            {
                var sizeOfTopic = length * 4;
                DeviceData.Text = GetToStringFromBytes(reader.ReadBytes(sizeOfTopic));
            }
            MetricsData.ReadFromBinaryCodes(reader);
        }

        /// <summary>
        /// Resets the defaults and clears the nested topic and metrics objects in place rather than
        /// replacing them.
        /// </summary>
        public void Clear()
        {
            AutoOn = true;
            OnlineControl = string.Empty;
            Status = string.Empty;
            DeviceData.Clear();
            MetricsData.Clear();
        }

        public object Clone()
        {
            var clone = (MQTTDeviceTagSettingItem)MemberwiseClone();
            clone.binaryData = new List<byte>(binaryData);
            clone.DeviceData = (MQTTTopicData)DeviceData.Clone();
            clone.MetricsData = (MQTTMetricsData)MetricsData.Clone();
            return clone;
        }
    }
}
