/*
 * Holds the list of device tag entries with a use-alias flag and serializes them as one block. The
 * block is a UInt32 size in 4-byte units, the flag, a one-byte entry count, two pad bytes, then
 * each entry's own record. Each entry regenerates its binary before it is copied. Reading builds a
 * new entry for each counted record from the same reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTDeviceTagSettings : MQTTDataBase, ICloneable
    {
        protected List<byte> binaryData = new List<byte>();
        public List<byte> MQTTDeviceTagSettingListBinaryData => binaryData;

        public bool UseAlias { get; set; }

        public List<MQTTDeviceTagSettingItem> DeviceTagSettingItems { get; set; }

        public MQTTDeviceTagSettings()
        {
            DeviceTagSettingItems = new List<MQTTDeviceTagSettingItem>();
            Clear();
        }

        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            var dataTemp = new List<byte>();
            dataTemp.Add(Convert.ToByte(UseAlias));
            // The count occupies one byte, and the reader loops exactly that many times.
            dataTemp.Add((Byte)DeviceTagSettingItems.Count);
            dataTemp.AddRange(Enumerable.Repeat<byte>(0, 2));
            foreach (var deviceTagSettingItem in DeviceTagSettingItems)
            {
                deviceTagSettingItem.GenerateBinaryCodes();
                dataTemp.AddRange(deviceTagSettingItem.MQTTDeviceTagItemBinaryData);
            }
            // The size includes its own four bytes. For example, a 100-byte body gives (100 + 4) /
            // 4 = 26.
            dataTemp.InsertRange(0, BitConverter.GetBytes((UInt32)((dataTemp.Count + 4) / 4)));
            binaryData.AddRange(dataTemp);
        }

        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            reader.ReadUInt32();    // Size
            UseAlias = reader.ReadBoolean();
            var count = (int)reader.ReadByte();
            reader.ReadBytes(2);
            // Entries are appended to the existing list, so the list must be cleared before a
            // fresh read.
            for (int i = 0; i < count; i++)
            {
                var tagItem = new MQTTDeviceTagSettingItem();
                tagItem.ReadFromBinaryCodes(reader);
                DeviceTagSettingItems.Add(tagItem);
            }
        }

        public void Clear()
        {
            UseAlias = true;
            foreach (var item in DeviceTagSettingItems) item.Clear();
            DeviceTagSettingItems.Clear();
        }

        public object Clone()
        {
            var clone = (MQTTDeviceTagSettings)MemberwiseClone();
            clone.binaryData = new List<byte>(binaryData);
            // Each entry is cloned, so the copy shares no entry objects with the original.
            clone.DeviceTagSettingItems = new List<MQTTDeviceTagSettingItem>();
            for (int i = 0; i < DeviceTagSettingItems.Count; i++)
            {
                clone.DeviceTagSettingItems.Add((MQTTDeviceTagSettingItem)DeviceTagSettingItems[i].Clone());
            }
            return clone;
        }
    }
}
