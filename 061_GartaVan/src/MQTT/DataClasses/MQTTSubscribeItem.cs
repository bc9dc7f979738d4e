/*
 * MQTTSubscribeItem describes one subscribe entry: control and status device references, QoS, an
 * AutoON flag, and its own topic and payload. Its record has the same shape as MQTTPublishItem's,
 * with the mode and interval positions filled with zero bytes. Topic and payload are regenerated
 * and appended, and a 2-byte size in 4-byte words is prefixed. Reading skips the zero positions
 * and fills the existing topic and payload objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTSubscribeItem : MQTTDataBase, ICloneable
    {
        [NV4Device.WNVDevice("Support Device", "BIT_RW")]
        public string SubscribeControl { get; set; }

        [NV4Device.WNVDevice("Support Device", "WORD_RW")]
        public string SubscribeStatus { get; set; }

        public byte QoS { get; set; }

        public bool AutoON { get; set; }

        public MQTTTopicData TopicData { get; set; }

        public MQTTPayloadData PayloadData { get; set; }

        /// <summary>
        /// TopicData and PayloadData are created first because Clear resets both.
        /// </summary>
        public MQTTSubscribeItem()
        {
            PayloadData = new MQTTPayloadData();
            TopicData = new MQTTTopicData();

            Clear();
        }

        protected List<byte> binaryData = new List<byte>();

        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            // These two zero bytes sit where the publish record holds its mode, and the two after
            // the status device sit where it holds its interval, so the fixed part stays 24 bytes
            // with the prefix.
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice(SubscribeControl));
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(SubscribeStatus));
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));

            binaryData.Add(QoS);
            binaryData.Add(Convert.ToByte(AutoON));

            TopicData.GenerateBinaryCodes();
            binaryData.AddRange(TopicData.BinaryData);

            PayloadData.GenerateBinaryCodes();
            binaryData.AddRange(PayloadData.MQTTPayloadDataBinaryData);

            binaryData.InsertRange(0, BitConverter.GetBytes((ushort)((binaryData.Count + 2) / 4)));
        }

        /// <summary>
        /// The size prefix is read only to advance the stream; each device field is taken as
        /// exactly 8 bytes.
        /// </summary>
        public void ReadFromBinaryCodes(System.IO.BinaryReader reader)
        {
            _ = reader.ReadUInt16();

            _ = reader.ReadBytes(2);
            SubscribeControl = MQTTManager.Instance.FuncReadToBitDeviceFromBinaryCode(reader.ReadBytes(8));
            SubscribeStatus = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(reader.ReadBytes(8));
            _ = reader.ReadBytes(2);
            QoS = reader.ReadByte();
            AutoON = Convert.ToBoolean(reader.ReadByte());

            TopicData.ReadFromBinaryCodes(reader);

            PayloadData.ReadFromBinaryCodes(reader);
        }

        public void Clear()
        {
            SubscribeControl = string.Empty;
            SubscribeStatus = string.Empty;
            QoS = 0;
            AutoON = false;
            TopicData.Clear();
            PayloadData.Clear();
        }

        /// <summary>
        /// Topic and payload are cloned rather than shared, and binaryData gets its own list.
        /// </summary>
        public object Clone()
        {
            MQTTSubscribeItem instance = (MQTTSubscribeItem)this.MemberwiseClone();
            instance.binaryData = new List<byte>(binaryData);
            instance.TopicData = (MQTTTopicData)TopicData.Clone();
            instance.PayloadData = (MQTTPayloadData)PayloadData.Clone();

            return instance;
        }

        public List<byte> MQTTSubscribeItemBinaryData { get { return this.binaryData; } }
    }
}
