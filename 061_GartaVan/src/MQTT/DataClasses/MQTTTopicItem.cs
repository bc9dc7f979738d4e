using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace GartaVan.MQTT.DataClasses
{
    public class MQTTTopicItem : MQTTDataBase, ICloneable
    {
        /// <summary>
        /// Topic type
        /// </summary>
        public enum TopicType
        {
            /// <summary>
            /// Text format. "topic/subtopic/#"
            /// </summary>
            Text,

            /// <summary>
            /// Client ID
            /// </summary>
            ClientID,
        };

        /// <summary>
        /// Topic type.
        /// </summary>
        public TopicType Type { get; set; }

        /// <summary>
        /// Text topic
        /// </summary>
        public string Text { get; set; }

        protected List<byte> binaryData = new List<byte>();
        public List<byte> BinaryData => binaryData;

        public MQTTTopicItem()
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

            binaryData.Add((byte)Type);
            binaryData.AddRange(Enumerable.Repeat<byte>(0, 2));
            if (Type == TopicType.Text)
            {
                binaryData.AddRange(GetToBytesFromString(Text, GetAlignmentAdjustmentSize(Text)));
            }
            // The length byte covers the whole item in 4-byte words including the header: 3 header
            // bytes plus 8 text bytes gives (11 + 1) / 4 = 3.
            binaryData.Insert(0, (byte)((binaryData.Count + 1) / 4));   // Length
        }

        /// <summary>
        /// Read from binary reader.
        /// </summary>
        /// <param name="reader">Binary reader.</param>
        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // The length includes the 4-byte header, so the text is length - 4 bytes; a client ID
            // item has no text and reads only the header.
            var length = reader.ReadByte() * 4;
            this.Type = (TopicType)reader.ReadByte();
            reader.ReadBytes(2);
            if (Type == TopicType.Text)
            {
                Text = GetToStringFromBytes(reader.ReadBytes(length - 4));
            }
        }

        /// <summary>
        /// Clear all fields.
        /// </summary>
        public void Clear()
        {
            this.Type = TopicType.Text;
            this.Text = string.Empty;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Clone this object.
        /// </summary>
        /// <returns>Cloned object</returns>
        public object Clone()
        {
            // The enum and immutable string are copied shallowly; the binary data list gets its own copy.
            var clone = (MQTTTopicItem)this.MemberwiseClone();
            clone.binaryData = new List<byte>(binaryData);
            return clone;
        }
        #endregion
    }
}
