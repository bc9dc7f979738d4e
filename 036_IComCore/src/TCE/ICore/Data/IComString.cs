/*
 * Carries a key and a value between programs as the XML that XmlSerializer writes for it;
 * DeSerialize fills this object from such text, and Clone copies both strings.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A key and a string value sent in one ICom message.
    /// </summary>
    [Serializable]
    public class IComString : IComSerialize
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(IComString)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void DeSerialize(string xmlString)
        {
            using (StringReader reader = new StringReader(xmlString))
            {
                // The temporary object is only a source: its two strings are copied into this one.
                IComString result = (IComString)new XmlSerializer(typeof(IComString)).Deserialize(reader);
                Key = result.Key;
                Value = result.Value;
            }
        }

        public IComSerialize Clone()
        {
            return new IComString { Key = Key, Value = Value };
        }
    }
}
