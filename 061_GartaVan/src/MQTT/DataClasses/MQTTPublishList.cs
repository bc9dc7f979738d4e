/*
 * MQTTPublishList holds all publish entries and the republish settings, and serializes them as one
 * record. The record is a 4-byte size in words, a 4-byte header with the entry count and republish
 * flag, each entry's record in list order, and a republish block written only when republish is
 * enabled. ReadFromBinaryCodes follows the same order and uses the flag it reads to decide whether
 * the block follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTPublishList : MQTTDataBase, ICloneable
    {
        public List<MQTTPublishItem> PublishItems { get; set; }

        public bool RepublishEnable { get; set; }

        [NV4Device.WNVDevice("Support Device", "BIT_RW")]
        public string RepublishControl { get; set; }

        [NV4Device.WNVDevice("Support Device", "WORD_RW")]
        public string RepublishStatus { get; set; }

        public int SDCapacityLimit { get; set; }

        public MQTTPublishList()
        {
            PublishItems = new List<MQTTPublishItem>();

            Clear();
        }

        protected List<byte> binaryData = new List<byte>();

        /// <summary>
        /// The entry count is stored in one byte, so more than 255 entries wrap; the later size
        /// prefix is a uint, which is why its formula adds 4 where the other records add 2.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            binaryData.Add((byte)PublishItems.Count);
            binaryData.Add(Convert.ToByte(RepublishEnable));
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));

            foreach (var item in PublishItems)
            {
                item.GenerateBinaryCodes();
                binaryData.AddRange(item.MQTTPublishItemBinaryData);
            }

            if (RepublishEnable)
            {
                binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromBitDevice(RepublishControl));
                binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice(RepublishStatus));
                // The limit is stored in units of 64 and truncated: the default 256 is written as
                // 4, 300 also becomes 4 and reads back as 256, and limits above 16320 wrap in the
                // byte.
                binaryData.Add((byte)(SDCapacityLimit / 64));
                binaryData.AddRange(Enumerable.Repeat<byte>(0, 7));
            }

            binaryData.InsertRange(0, BitConverter.GetBytes((uint)((binaryData.Count + 4) / 4)));
        }

        /// <summary>
        /// Entries are appended to PublishItems without clearing it first, so the list should be
        /// empty beforehand, as it is after construction or Clear. When the flag read is false, the
        /// republish properties keep their previous values.
        /// </summary>
        public void ReadFromBinaryCodes(System.IO.BinaryReader reader)
        {
            _ = reader.ReadUInt32();

            int targetcount = reader.ReadByte();
            RepublishEnable = reader.ReadBoolean();

            _ = reader.ReadBytes(2);

            for (int i = 0; i < targetcount; ++i)
            {
                MQTTPublishItem item = new MQTTPublishItem();

                item.ReadFromBinaryCodes(reader);

                PublishItems.Add(item);
            }

            if (RepublishEnable)
            {
                RepublishControl = MQTTManager.Instance.FuncReadToBitDeviceFromBinaryCode(reader.ReadBytes(8));
                RepublishStatus = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode(reader.ReadBytes(8));
                SDCapacityLimit = reader.ReadByte() * 64;
                _ = reader.ReadBytes(7);
            }
        }

        /// <summary>
        /// Each entry is reset before the list is emptied, so other references to those entries see
        /// cleared values; SDCapacityLimit defaults to 256, written as 4 units of 64.
        /// </summary>
        public void Clear()
        {
            foreach (var item in PublishItems)
                item.Clear();

            PublishItems.Clear();

            RepublishEnable = false;
            RepublishControl = string.Empty;
            RepublishStatus = string.Empty;
            SDCapacityLimit = 256;
        }

        public object Clone()
        {
            MQTTPublishList instance = (MQTTPublishList)this.MemberwiseClone();
            instance.binaryData = new List<byte>(binaryData);
            instance.PublishItems = new List<MQTTPublishItem>();
            for (int i = 0; i < PublishItems.Count; i++)
            {
                instance.PublishItems.Add((MQTTPublishItem)(PublishItems[i].Clone()));
            }
            return instance;
        }

        public List<byte> MQTTPublishListBinaryData { get { return this.binaryData; } }
    }
}
