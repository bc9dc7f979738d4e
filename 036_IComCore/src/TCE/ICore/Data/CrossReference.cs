using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// One use of a device in a program or screen. Each tag value is held as "value~id", the form
    /// the tag file reader (Data.Core.TagReader) builds.
    /// </summary>
    [Serializable]
    public class CrossReference : IComSerialize, IXmlSerializable
    {
        private Dictionary<string, string> tags = new Dictionary<string, string>();

        /// <summary>
        /// The source of the use: 1 for an operator panel, 2 for a ladder program.
        /// </summary>
        public uint Type { get; set; }

        /// <summary>
        /// Tag file name without extension.
        /// </summary>
        public string TagFileName { get; set; }

        /// <summary>
        /// Tag values in the order they were set.
        /// </summary>
        public Dictionary<string, string> Tags
        {
            get { return tags; }
        }

        public void Set(string name, string value)
        {
            tags[name] = value;
        }

        /// <summary>
        /// The "CrossReference" element written under a device of a tag file: one child element a
        /// tag, with the value and the id as attributes.
        /// </summary>
        public string Serialize()
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
            {
                writer.WriteStartElement("CrossReference");
                WriteXml(writer);
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        public void DeSerialize(string xmlString)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xmlString)))
            {
                reader.MoveToContent();
                ReadXml(reader);
            }
        }

        public IComSerialize Clone()
        {
            CrossReference crossReference = new CrossReference();
            crossReference.Type = Type;
            crossReference.TagFileName = TagFileName;
            foreach (KeyValuePair<string, string> tag in tags)
            {
                crossReference.tags.Add(tag.Key, tag.Value);
            }
            return crossReference;
        }

        /// <summary>
        /// Two cross references are equal when source, tag file and every tag value agree, so one
        /// that came back from another program still finds its original.
        /// </summary>
        public override bool Equals(object obj)
        {
            CrossReference other = obj as CrossReference;
            return other != null && other.Type == Type && other.TagFileName == TagFileName && other.tags.Count == tags.Count &&
                tags.All(tag => other.tags.ContainsKey(tag.Key) && other.tags[tag.Key] == tag.Value);
        }

        public override int GetHashCode()
        {
            return Type.GetHashCode() ^ (TagFileName ?? string.Empty).GetHashCode() ^ tags.Count;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            tags.Clear();
            uint type;
            if (uint.TryParse(reader.GetAttribute("Type"), out type))
            {
                Type = type;
            }
            TagFileName = reader.GetAttribute("TagFileName");
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
            {
                return;
            }
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string name = XmlConvert.DecodeName(reader.LocalName);
                string value = reader.GetAttribute("Value") ?? string.Empty;
                string id = reader.GetAttribute("ID");
                tags[name] = id == null ? value : value + "~" + id;
                reader.Skip();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("Type", Type.ToString());
            if (TagFileName != null)
            {
                writer.WriteAttributeString("TagFileName", TagFileName);
            }
            foreach (KeyValuePair<string, string> tag in tags)
            {
                string value = tag.Value ?? string.Empty;
                int separator = value.LastIndexOf('~');
                writer.WriteStartElement(XmlConvert.EncodeLocalName(tag.Key));
                writer.WriteAttributeString("Value", separator < 0 ? value : value.Substring(0, separator));
                if (separator >= 0)
                {
                    writer.WriteAttributeString("ID", value.Substring(separator + 1));
                }
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
