/*
 * Holds the metrics block of a device tag entry: monitoring cycle settings plus a list of metric
 * items. GenerateBinaryCodes writes the base-class common header, the cycle fields and every
 * item's binary, then prefixes a UInt16 size in 4-byte units. ReadFromBinaryCodes follows the same
 * order, and the common header supplies how many items follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using GartaVan.NV4Device;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTMetricsData : MQTTPayloadData
    {
        /// <summary>
        /// Mini monitor cycle in ms
        /// </summary>
        public UInt16 MiniMonitorCycle { get; set; }
        /// <summary>
        /// true: Use current moniter time value
        /// </summary>
        public bool UseCurrMonitorCycle { get; set; }

        /// <summary>
        /// Current monitor cycle in ms
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string CurrMonitorCycle { get; set; }

        /// <summary>
        /// Transition delay cycle in ms
        /// </summary>
        public UInt16 TransDelayCycle { get; set; }

        public MQTTMetricsData()
        {
            Clear();
        }

        public void GenerateBinaryCodes()
        {
            binaryData.Clear();
            GenerateBinaryCommonCodes(binaryData);

            binaryData.AddRange(BitConverter.GetBytes(MiniMonitorCycle));
            binaryData.Add(Convert.ToByte(UseCurrMonitorCycle));
            binaryData.Add(0);
            // The word device field is read back as 8 bytes.
            binaryData.AddRange(MQTTManager.Instance.FuncGenerateToBinaryCodeFromWordDevice.Invoke(CurrMonitorCycle));

            binaryData.AddRange(BitConverter.GetBytes(TransDelayCycle));
            binaryData.AddRange(Enumerable.Repeat<byte>(0,2));

            foreach(var item in PayloadItems)
            {
                item.GenerateBinaryCodes();
                binaryData.AddRange(item.MQTTPayloadItemBinaryData);
            }

            // The size includes its own two bytes. For example, 30 bytes of content give (30 + 2)
            // / 4 = 8.
            binaryData.InsertRange(0, BitConverter.GetBytes((UInt16)((binaryData.Count + 2) / 4)));  // Size
        }

        public void ReadFromBinaryCodes(BinaryReader reader)
        { 
            int size = 0;
            // size receives the item count from the common header and bounds the item loop below.
            ReadFromBinaryCommonCodes(reader, ref size);

            // Casting the Int16 to UInt16 keeps the bit pattern, so stored cycles above 32767 read
            // back unchanged.
            MiniMonitorCycle = (UInt16)reader.ReadInt16();
            UseCurrMonitorCycle = reader.ReadBoolean();
            reader.ReadByte();
            CurrMonitorCycle = MQTTManager.Instance.FuncReadToWordDeviceFromBinaryCode.Invoke(reader.ReadBytes(8));
            // When the flag is off, the decoded device is discarded and the property stays empty.
            if (UseCurrMonitorCycle == false) CurrMonitorCycle = string.Empty;
            TransDelayCycle = (UInt16)reader.ReadInt16();
            reader.ReadBytes(2);    // reserved
            // The previous list is replaced, and every item is rebuilt as an MQTTMetricItem.
            PayloadItems = new List<MQTTPayloadItem>();
            for (int i = 0; i < size; i++)
            {
                var item = new MQTTMetricItem();
                item.ReadFromBinaryCodes(reader);
                PayloadItems.Add(item);
            }
        }

        public void Clear()
        {
            base.Clear();
            // Both cycles default to 500 ms.
            MiniMonitorCycle = 500;
            UseCurrMonitorCycle = false;
            CurrMonitorCycle = string.Empty;
            TransDelayCycle = 500;
        }

        /// <summary>
        /// Added new item to PayloadItems
        /// </summary>
        public override void AddItems()
        {
            var newItem = new MQTTMetricItem();
            SetDefaultValueForItem(newItem);

            // These assignments come after SetDefaultValueForItem, so they take precedence over
            // any value it set for these two fields.
            newItem.SendRecive = MQTTMetricItem.SendReciveType.SendOnly;
            newItem.IsTransient = false;
            PayloadItems.Add(newItem);
        }
    }
}
