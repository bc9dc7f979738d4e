/*
 * Wraps a single string so it can be cloned and exchanged as XML through IComSerialize, using
 * XmlSerializer in both directions.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.CommunicationManager
{
    public class StringCDC : IComSerialize
    {
        /// <summary>
        /// Set to the empty string by the constructor, so Value is never null unless a caller
        /// assigns null.
        /// </summary>
        private string value;

        public StringCDC()
        {
            this.value = string.Empty;
        }

        /// <summary>
        /// Has only a getter, so XmlSerializer leaves it out of the XML; it always returns the same
        /// fixed text.
        /// </summary>
        public string XmlNodeName
        {
            get { return "StringCDC"; }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }


        #region IComSerialize Members

        public IComSerialize Clone()
        {
            StringCDC obj = new StringCDC();
            obj.Value = this.Value;
            return obj;
        }

        /// <summary>
        /// Only Value is taken from the parsed instance. Parse errors reach the caller and leave
        /// this instance unchanged.
        /// </summary>
        public void DeSerialize(string xmlString)
        {
            using (StringReader sReader = new StringReader(xmlString))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(StringCDC));
                StringCDC obj = (StringCDC)xmlSerializer.Deserialize(sReader);

                this.Value = obj.Value;
            }
        }

        public string Serialize()
        {
            string strXML = string.Empty;
            try
            {
                using (StringWriter sWriter = new StringWriter())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(StringCDC));
                    serializer.Serialize(sWriter, this);
                    strXML = sWriter.ToString();
                    sWriter.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is printed and the empty string is returned.
                Console.WriteLine(ex.Message);
            }
            return strXML;
        }
        #endregion
    }
}
