/*
 * Keeps a list of web server address entries and converts it to and from XML with XmlSerializer.
 * Serialize prints any error and returns an empty string. DeSerialize replaces the whole list and
 * lets errors reach the caller.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses.WebServerUnit
{
    public class WebServerIPAddressCollection
    {
        /// <summary>
        /// Starts empty, so a fresh collection serializes with no entries.
        /// </summary>
        private List<WebServerIPAddressData> webServerIPAddressList = new List<WebServerIPAddressData>();
        public WebServerIPAddressCollection()
        {
        }

        public void DeSerialize(String xmlString)
        {
            using (var reader = new System.IO.StringReader(xmlString))
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(WebServerIPAddressCollection));
                var result = (WebServerIPAddressCollection)serializer.Deserialize(reader);
                webServerIPAddressList = result.WebServerIPAddressList; 
            }

        }

        public String Serialize()
        {
            String writer = string.Empty;
            try
            {
                using (System.IO.StringWriter sw = new System.IO.StringWriter())
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(WebServerIPAddressCollection));
                    serializer.Serialize(sw, this);
                    writer = sw.ToString();
                    sw.Close();
                } 
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return writer;
        }

        /// <summary>
        /// Gets or sets the web server IP address list. The setter method used by serializer 
        /// </summary>
        /// <value>
        /// The web server IP address list.
        /// </value>
        public List<WebServerIPAddressData> WebServerIPAddressList
        {
            get { return webServerIPAddressList; }
            // The public setter lets XmlSerializer fill the list when it reads the XML.
            set { webServerIPAddressList = value; }
        }
    }
}
