/*
 * MQTTPublishItem describes one publish entry: an operation mode, control and status device
 * references, an interval, QoS, a retain flag, and its own topic and payload. GenerateBinaryCodes
 * writes these fields, regenerates and appends the topic and payload records, then prefixes the
 * total size in 4-byte words. ReadFromBinaryCodes reads the same fields in the same order into the
 * existing topic and payload objects. Clone copies the topic and payload too, so a clone can be
 * edited without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTPublishItem : MQTTDataBase, ICloneable
    {
        public enum PublishOperationMode
        {
            Device = 0,
            Fixed = 1,
            ValueChange = 2
        }

        public PublishOperationMode OperationMode { get; set; }

        [NV4Device.WNVDevice("Support Device", "BIT_RW")]
        public string PublishControl { get; set; }

        [NV4Device.WNVDevice("Support Device", "WORD_RW")]
        public string PublishStatus { get; set; }

        public ushort Interval { get; set; }

        public byte QoS { get; set; }

        public bool Retain { get; set; }

        public MQTTTopicData TopicData { get; set; }

        public MQTTPayloadData PayloadData { get; set; }

        /// <summary>
        /// TopicData and PayloadData must exist before Clear runs, because Clear resets both; the
        /// binaryData initializer still runs before this body, even though it appears later in the
        /// class.
        /// </summary>
        public MQTTPublishItem()
        {
            PayloadData = new MQTTPayloadData();
            TopicData = new MQTTTopicData();

            Clear();
        }

        protected List<byte> binaryData = new List<byte>();

        /// <summary>
        /// Fixed part: mode 2 bytes, then the control and status devices as MQTTManager encodes
        /// them, interval 2, QoS 1 and retain 1. With 8-byte device forms that is 22 bytes, or 24
        /// with the prefix, keeping the topic on a 4-byte boundary. QoS is written as stored, with
        /// no range check.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            binaryData.AddRange(BitConverter.GetBytes((ushort)OperationMode));
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice(PublishControl));
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(PublishStatus));
            binaryData.AddRange(BitConverter.GetBytes(Interval));
            binaryData.Add(QoS);
            binaryData.Add(Convert.ToByte(Retain));

            TopicData.GenerateBinaryCodes();
            binaryData.AddRange(TopicData.BinaryData);

            PayloadData.GenerateBinaryCodes();
            binaryData.AddRange(PayloadData.MQTTPayloadDataBinaryData);

            binaryData.InsertRange(0, BitConverter.GetBytes((ushort)((binaryData.Count + 2) / 4)));
        }

        /// <summary>
        /// The size prefix is read only to advance the stream; each device field is taken as
        /// exactly 8 bytes, matching the layout GenerateBinaryCodes writes.
        /// </summary>
        public void ReadFromBinaryCodes(System.IO.BinaryReader reader)
        {
            _ = reader.ReadUInt16();

            OperationMode = (PublishOperationMode)reader.ReadUInt16();
            PublishControl = MQTTManager.Instance.FuncReadToBitDeviceFromBinaryCode(reader.ReadBytes(8));
            PublishStatus = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(reader.ReadBytes(8));
            Interval = reader.ReadUInt16();
            QoS = reader.ReadByte();
            Retain = Convert.ToBoolean(reader.ReadByte());

            TopicData.ReadFromBinaryCodes(reader);

            PayloadData.ReadFromBinaryCodes(reader);
        }

        public void Clear()
        {
            OperationMode = PublishOperationMode.Device;
            PublishControl = string.Empty;
            PublishStatus = string.Empty;
            Interval = 0;
            QoS = 0;
            Retain = false;
            TopicData.Clear();
            // Leaves the payload with its single default root item, as PayloadData.Clear does.
            PayloadData.Clear();
        }

        public object Clone()
        {
            MQTTPublishItem instance = (MQTTPublishItem)this.MemberwiseClone();
            instance.binaryData = new List<byte>(binaryData);
            instance.TopicData = (MQTTTopicData)TopicData.Clone();
            instance.PayloadData = (MQTTPayloadData)PayloadData.Clone();

            return instance;
        }

        public List<byte> MQTTPublishItemBinaryData { get { return this.binaryData; } }
    }
}
