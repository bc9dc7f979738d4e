/*
 * Describes an MQTT topic either as one text string or as a list of levels, where each level is
 * literal text or a client-ID placeholder. GenerateBinaryCodes and ReadFromBinaryCodes convert it
 * to a record of a length byte, the format byte and two pad bytes. Those are followed by either
 * the padded text or a level count with each level's own record. GetTopic renders the list form as
 * a slash-separated string and picks the placeholder by broker type. Clone copies the levels, so
 * the original and the copy never share them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTTopicData : MQTTDataBase, ICloneable
    {
        /// <summary>
        /// Topic configuration format.
        /// </summary>
        public enum TopicFormat
        {
            /// <summary>
            /// Text format. "topic/subtopic/#"
            /// </summary>
            Text,
            /// <summary>
            /// Individual topic level.
            /// Topic Level 1: "nv4mqttdevmar01"
            /// Topic Level 2: "{client_id}"
            /// Topic Level 3: "#"
            /// </summary>
            TopicItemList,
        };

        /// <summary>
        /// Topic item definition.
        /// </summary>
        public TopicFormat Format { get; set; }
        /// <summary>
        /// Text topic
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Topic item list.
        /// Topic Level 1: TopicItemList[0]
        /// Topic Level 2: TopicItemList[1]
        /// Topic Level 3: TopicItemList[2]
        /// </summary>
        public List<MQTTTopicItem> TopicItemList { get; set; }

        /// <summary>
        /// Topic structure symbol.
        /// </summary>
        public class Symbol
        {
            /// <summary>
            /// These are the placeholders GetTopic writes for non-text levels. Generic and AWS
            /// brokers get the client ID; the Azure types get the device ID.
            /// </summary>
            public const string ClientID = "{client_id}";
            public const string DeviceID = "{device_id}";
        }

        protected List<byte> binaryData = new List<byte>();
        public List<byte> BinaryData => binaryData;

        public MQTTTopicData()
        {
            binaryData = new List<byte>();
            Clear();
        }

        #region Public methods
        /// <summary>
        /// Generate binary code.
        /// </summary>
        /// <remarks>
        /// Canculate variable length from binaryData.Count.
        /// </remarks>
        public void GenerateBinaryCodes()
        {
            binaryData.Clear();

            // Only the data matching Format is written. Text is ignored in list form, and the list
            // is ignored in text form.
            binaryData.Add((byte)Format); //1byte
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            if (Format == TopicFormat.Text)
            {
                binaryData.AddRange(GetToBytesFromString(Text, GetAlignmentAdjustmentSize(Text)));
            }
            else
            {
                // The level count takes one byte, so the reader loops over at most 255 levels.
                binaryData.Add((byte)TopicItemList.Count);
                binaryData.AddRange(Enumerable.Repeat<byte>(0, 3));
                foreach(var item in TopicItemList)
                {
                    item.GenerateBinaryCodes();
                    binaryData.AddRange(item.BinaryData);
                }
            }
            // Computed before the insert, Count minus the format byte and the two pad bytes is the
            // payload size. For example, 8 padded text bytes give 11 - 3 = 8, stored as 2.
            binaryData.Insert(0, (byte)((binaryData.Count - 3) / 4));
        }

        /// <summary>
        /// Read from binary reader.
        /// </summary>
        /// <param name="reader">Binary reader.</param>
        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // Clearing first empties the level list, so a read never appends to old levels.
            this.Clear();

            // The length is used only for text. List levels are self-delimiting through their own
            // length bytes.
            var length = reader.ReadByte() * 4;
            this.Format = (TopicFormat)reader.ReadByte();
            reader.ReadBytes(2);
            if (Format == TopicFormat.Text)
            {
                Text = GetToStringFromBytes(reader.ReadBytes(length));
            }
            else
            {
                var count = (int)reader.ReadByte();
                reader.ReadBytes(3);
                for (int i = 0; i < count; i++)
                {
                    var topicItem = new MQTTTopicItem();
                    topicItem.ReadFromBinaryCodes(reader);
                    TopicItemList.Add(topicItem);
                }
            }
        }

        /// <summary>
        /// Clear all fields.
        /// </summary>
        public void Clear()
        {
            Format = TopicFormat.Text;
            Text = string.Empty;
            // TopicItemList is null on the first call from the constructor, so the list is created
            // then and reused on later calls.
            if (TopicItemList != null)
            {
                foreach (var item in TopicItemList) item.Clear();
                TopicItemList.Clear();
            }
            else
            {
                TopicItemList = new List<MQTTTopicItem>();
            }
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Clone this object.
        /// </summary>
        /// <returns>Cloned object</returns>
        public object Clone()
        {
            var clone = (MQTTTopicData)this.MemberwiseClone();
            clone.binaryData = new List<byte>(this.binaryData);
            // Each level is cloned, so edits to the copy's levels leave the original's levels
            // unchanged.
            clone.TopicItemList = new List<MQTTTopicItem>();
            for (int i = 0; i < this.TopicItemList.Count; i++)
            {
                clone.TopicItemList.Add((MQTTTopicItem)this.TopicItemList[i].Clone());
            }
            return clone;
        }
        #endregion

        /// <summary>
        /// Topic to text.
        /// </summary>
        /// <param name="brokerType">MQTT broker type.</param>
        /// <returns>text</returns>
        /// <exception cref="Exception">Invalid MQTT Broker Type.</exception>
        public string GetTopic(MQTTBasicSettings.BrokerTypes brokerType)
        {
            // In text form Text is returned as is, and the broker type is not checked.
            if (Format == TopicFormat.Text) return Text;
            var topic = string.Empty;
            for (int i = 0; i < TopicItemList.Count; i++)
            {
                // Levels are joined by '/'. For example, [Text "a", ClientID, Text "#"] with an
                // Azure broker gives "a/{device_id}/#", and an empty list gives an empty string.
                if (i != 0) topic += '/';
                if (TopicItemList[i].Type == MQTTTopicItem.TopicType.Text)
                {
                    topic += TopicItemList[i].Text;
                }
                else
                {
                    // Only a non-text level consults the broker type, so a list of text-only
                    // levels never throws.
                    switch (brokerType)
                    {
                        case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                        case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                            topic += Symbol.ClientID;
                            break;
                        case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                        case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                        case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                            topic += Symbol.DeviceID;
                            break;
                        // Any other broker type, such as SparkPlugB, throws here.
                        default:
                            throw new Exception("Invalid Broker Type.");
                    }
                }
            }
            return topic;
        }
    }
}
