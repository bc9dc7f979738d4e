using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.DataClasses
{
    /// <summary>
    /// This class manages the whole MQTT Client settings.
    /// </summary>
    public class MQTTTable : IMQTTTable
    {
        protected List<byte> binaryData = new List<byte>();

        public List<byte> MQTTTableBinaryData => binaryData;

        public MQTTBasicSettings BasicSettings
        {
            get;
            set;
        }

        public MQTTPublishList PublishList
        {
            get;
            set;
        }

        public MQTTSubscribeList SubscribeList
        {
            get;
            set;
        }

        public MQTTDeviceTagSettings DeviceTagSettings
        {
            get;
            set;
        }

        public MQTTTable()
        {
            BasicSettings = new MQTTBasicSettings();
            PublishList = new MQTTPublishList();
            SubscribeList = new MQTTSubscribeList();
            DeviceTagSettings = new MQTTDeviceTagSettings();
        }

        /// <summary>
        /// Clear all items.
        /// </summary>
        public void Clear()
        {
            BasicSettings.Clear();
            PublishList.Clear();
            SubscribeList.Clear();
            DeviceTagSettings.Clear();
        }

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>Cloned instance</returns>
        public IMQTTTable Clone()
        {
            var clone = new MQTTTable();
            clone.BasicSettings = (MQTTBasicSettings)BasicSettings.Clone();
            clone.PublishList = (MQTTPublishList)PublishList.Clone();
            clone.SubscribeList = (MQTTSubscribeList)SubscribeList.Clone();
            clone.DeviceTagSettings = (MQTTDeviceTagSettings)DeviceTagSettings.Clone();

            return clone;
        }

        /// <summary>
        /// Read from memory binary codes.
        /// </summary>
        /// <param name="codes">binary data</param>
        public void ReadFromBinaryCodes(byte[] codes)
        {
            // Clearing first means lists filled by the reader start empty instead of appending to
            // previous contents.
            Clear();
            using (var ms = new MemoryStream(codes))
            using (var reader = new BinaryReader(ms))
            { 
                ReadFromBinaryCodes(reader);
            }
        }

        /// <summary>
        /// Read from binary reader.
        /// </summary>
        /// <param name="reader">Binary reader</param>
        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // The header is skipped without validation; its layout matches what
            // GenerateBinaryCodes writes, two tag/reserved pairs followed by the size word.
            reader.ReadUInt16();    // tag
            reader.ReadUInt32();    // reserved
            reader.ReadUInt16();    // tag
            reader.ReadUInt32();    // reserved
            reader.ReadUInt32();    // size (address)

            // Basic settings come first because their BrokerType decides which blocks follow in
            // the stream.
            BasicSettings.ReadFromBinaryCodes(reader);
            // A Sparkplug B table carries only device tag settings, so the publish and subscribe
            // lists are left cleared and nothing after the tag block is read.
            if (BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            { 
                DeviceTagSettings.ReadFromBinaryCodes(reader);
                return;
            }
            PublishList.ReadFromBinaryCodes(reader);
            SubscribeList.ReadFromBinaryCodes(reader);
        }

        /// <summary>
        /// Generate binary code for internal use.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            // Children generate their buffers first, because the size word below needs the basic
            // settings length before anything is appended.
            binaryData.Clear();

            BasicSettings.GenerateBinaryCodes();
            // Only the blocks for the active broker type are generated and appended, matching what
            // ReadFromBinaryCodes expects to read back.
            if (BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                DeviceTagSettings.GenerateBinaryCodes();
            }
            else
            { 
                PublishList.GenerateBinaryCodes();
                SubscribeList.GenerateBinaryCodes();
            }


            // NV4 Tag
            binaryData.Add(0xBA); binaryData.Add(0x00);

            // NV4 Reserved
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 4));

            // MQTT Tag
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            // Size 1
            binaryData.AddRange(BitConverter.GetBytes((UInt32)4));
            // Size 2
            binaryData.AddRange(BitConverter.GetBytes((UInt32)((16 + BasicSettings.MQTTBasicSettingsBinaryData.Count) / 4)));
            // Data
            binaryData.AddRange(BasicSettings.MQTTBasicSettingsBinaryData);

            if (BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                // Spark Plug B 
                binaryData.AddRange(DeviceTagSettings.MQTTDeviceTagSettingListBinaryData);
            }
            else
            {
                binaryData.AddRange(PublishList.MQTTPublishListBinaryData);
                binaryData.AddRange(SubscribeList.MQTTSubscribeListBinaryData);
            }
            
            // Offset 2 is the first four-byte word after the two-byte tag, so the placeholder
            // written there is replaced with the total length in 4-byte units, excluding the
            // 16-byte header. Example: 16 header bytes plus 48 data bytes gives (64 - 16) / 4 =
            // 12.
            SetUInt32Value((UInt32)((binaryData.Count - 16) / 4), ref binaryData, 2);
        }


        /// <summary>
        /// Get used device address.
        /// </summary>
        /// <returns>Used device address</returns>
        public object GetUsedDeviceAddress()
        {
            // The lookup is delegated to a function the manager supplies, passing this table.
            return MQTTManager.Instance.FuncGetUsedDeviceAddressForCrossRef(this);
        }


        #region Check for enable / disable function
        /// <summary>
        /// Check wether timestamp in MSEC is used.
        /// <see cref="MQTTPayloadData.Timestamp.Unit"/>
        /// </summary>
        /// <returns>true: Used false: not used</returns>
        public bool IsUsedMSecOfTimestamp()
        {
            // The timestamp settings are stored as comma-separated text in FixedValueOrDevice;
            // field 2 holds the unit as an integer string.
            for (int i = 0; i < this.PublishList.PublishItems.Count; i++)
            {
                for (int j = 0; j < this.PublishList.PublishItems[i].PayloadData.PayloadItems.Count; j++)
                {
                    var item = this.PublishList.PublishItems[i].PayloadData.PayloadItems[j];
                    if (item.DataType == MQTTPayloadItem.PayloadDataType.Timestamp)
                    {
                        var values = this.PublishList.PublishItems[i].PayloadData.PayloadItems[j].FixedValueOrDevice.Split(',');
                        // Shorter strings have no unit field and count as not using milliseconds.
                        if (values.Length >= 3)
                        {
                            if (values[2] == ((int)MQTTPayloadData.Timestamp.Unit.MSEC).ToString()) return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Check wether timestamp in UTC second is used.
        /// <see cref="MQTTPayloadData.Timestamp.Format"/>
        /// </summary>
        /// <returns>true: Used false: not used</returns>
        public bool IsUsedUTCOfTimestamp()
        {
            // Field 1 holds the format name, parsed by enum name.
            for (int i = 0; i < this.PublishList.PublishItems.Count; i++)
            {
                for (int j = 0; j < this.PublishList.PublishItems[i].PayloadData.PayloadItems.Count; j++)
                {
                    var item = this.PublishList.PublishItems[i].PayloadData.PayloadItems[j];
                    if (item.DataType == MQTTPayloadItem.PayloadDataType.Timestamp)
                    {
                        var values = this.PublishList.PublishItems[i].PayloadData.PayloadItems[j].FixedValueOrDevice.Split(',');
                        // A timestamp value with fewer than two fields, or an unknown name, counts
                        // as not using UTC.
                        MQTTPayloadData.Timestamp.Format format;
                        if (values.Length < 2 || !Enum.TryParse(values[1], out format)) continue;
                        if (format == MQTTPayloadData.Timestamp.Format.UTC_YYYYMMDDThhmmssZ) return true;
                        if (format == MQTTPayloadData.Timestamp.Format.UTC_YYYY_MM_DDThh_mm_ssZ) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Check wether republish data feature is used
        /// </summary>
        /// <returns>true: Used false: not used</returns>
        public bool IsUsedRepublish()
        {
            return PublishList.RepublishEnable;
        }

        /// <summary>
        /// Check wether common time zone settings is used for publish timestamp.
        /// <see cref="MQTTPayloadData.Timestamp.UseCommonTimeZoneSettings"/>
        /// </summary>
        /// <returns>true: Used false: not used</returns>
        public bool IsUsedCommonTimeZoneSettingInTimestamp()
        {
            // Field 3 holds the common time zone flag as an integer string; shorter strings count
            // as not selected.
            for (int i = 0; i < PublishList.PublishItems.Count; i++)
            {
                for (int j = 0; j < PublishList.PublishItems[i].PayloadData.PayloadItems.Count; j++)
                {
                    var item = PublishList.PublishItems[i].PayloadData.PayloadItems[j];
                    if (item.DataType == MQTTPayloadItem.PayloadDataType.Timestamp)
                    {
                        var values = PublishList.PublishItems[i].PayloadData.PayloadItems[j].FixedValueOrDevice.Split(',');
                        if (values.Length >= 4)
                        {
                            if (values[3] == ((int)MQTTPayloadData.Timestamp.UseCommonTimeZoneSettings.Selected).ToString()) return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region Check for extension of topic and client ID
        /// <summary>
        /// Check topic structure. 
        /// </summary>
        /// <returns> Extension -> true Not extension -> false</returns>
        public bool IsExtensionTopic()
        {
            // Any publish or subscribe topic that is not plain text counts as the extended topic
            // structure.
            for (int i = 0; i < PublishList.PublishItems.Count; i++)
            {
                if (PublishList.PublishItems[i].TopicData.Format != MQTTTopicData.TopicFormat.Text) return true;
            }
            for (int i = 0; i < SubscribeList.SubscribeItems.Count; i++)
            {
                if (SubscribeList.SubscribeItems[i].TopicData.Format != MQTTTopicData.TopicFormat.Text) return true;
            }
            return false;
        }

        /// <summary>
        /// Check client ID
        /// </summary>
        /// <returns>Extension -> true Not extension -> false</returns>
        public bool IsExtensionClientID()
        {
            if (!BasicSettings.SaveLocationOfBrokerDetails)
            {
                if (BasicSettings.ClientIDType != MQTTBasicSettings.ClientIDTypes.OBMELIOAddress)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Check have to connect Azure IoT Hub or AWS Core.
        /// </summary>
        public bool IsAzureIoTHubOrAWSIoTCore()
        {
            switch (BasicSettings.BrokerType)
            {
                case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check additional root certificate is used.
        /// </summary>
        /// <returns>Used -> true</returns>
        public bool IsUsedAdditionalRootCertificate()
        {
            // More than one certificate in an imported root certificate means additional roots
            // beyond the first.
            if (BasicSettings.UseSecureConnection)
            {
                if (BasicSettings.RootCertificate.Imported)
                {
                    if (BasicSettings.RootCertificate.Certificate.Count > 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Check have to connect Spark Plug B MQTT broker.
        /// </summary>
        public bool IsSparkPlugB()
        {
            return BasicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB ? true : false;
        }

        /// <summary>
        /// Set UInt32 value to binary code list at offset position.
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="data">binary code list</param>
        /// <param name="offset">offset position</param>
        private void SetUInt32Value(UInt32 value, ref List<byte> data, int offset)
        {
            var codes = BitConverter.GetBytes(value);
            // Overwrites four bytes in place at the given offset and needs offset + 4 to be within
            // the list; BitConverter uses the machine byte order.
            for (int i = 0; i < 4; i++) data[offset + i] = codes[i];
        }
    }
}
