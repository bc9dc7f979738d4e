/*
 * MQTTSubscribeList holds the subscribe entries and serializes them as a 2-byte size in 4-byte
 * words, a one-byte entry count and one zero byte, followed by each entry's record in list order.
 * Reading follows the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTSubscribeList : MQTTDataBase, ICloneable
    {
        public List<MQTTSubscribeItem> SubscribeItems { get; set; }

        public MQTTSubscribeList()
        {
            SubscribeItems = new List<MQTTSubscribeItem>();

            Clear();
        }

        protected List<byte> binaryData = new List<byte>();

        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            // The count is one byte, so more than 255 entries wrap; with the prefix, the header is
            // 4 bytes, which keeps the following entry records aligned to 4.
            binaryData.Add((byte)SubscribeItems.Count);
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 1));

            foreach (var item in SubscribeItems)
            {
                item.GenerateBinaryCodes();
                binaryData.AddRange(item.MQTTSubscribeItemBinaryData);
            }

            binaryData.InsertRange(0, BitConverter.GetBytes((ushort)((binaryData.Count + 2) / 4)));
        }

        /// <summary>
        /// Entries are appended without clearing SubscribeItems, so the list should be empty
        /// beforehand, as it is after construction or Clear. The size prefix is read only to
        /// advance the stream.
        /// </summary>
        public void ReadFromBinaryCodes(System.IO.BinaryReader reader)
        {
            _ = reader.ReadUInt16();

            int targetcount = reader.ReadByte();
            _ = reader.ReadBytes(1);

            for (int i = 0; i < targetcount; ++i)
            {
                MQTTSubscribeItem item = new MQTTSubscribeItem();

                item.ReadFromBinaryCodes(reader);

                SubscribeItems.Add(item);
            }
        }

        /// <summary>
        /// Each entry is reset before removal, so any other reference to those entries sees cleared
        /// values.
        /// </summary>
        public void Clear()
        {
            foreach (var item in SubscribeItems)
                item.Clear();

            SubscribeItems.Clear();
        }

        /// <summary>
        /// Each entry is cloned, so the copy's list and entries are independent of the original's.
        /// </summary>
        public object Clone()
        {
            MQTTSubscribeList instance = (MQTTSubscribeList)this.MemberwiseClone();
            instance.binaryData = new List<byte>(binaryData);
            instance.SubscribeItems = new List<MQTTSubscribeItem>();
            for (int i = 0; i < SubscribeItems.Count; i++)
            {
                instance.SubscribeItems.Add((MQTTSubscribeItem)(SubscribeItems[i].Clone()));
            }
            return instance;
        }

        public List<byte> MQTTSubscribeListBinaryData { get { return this.binaryData; } }
    }
}
